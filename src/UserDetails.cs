namespace SmartPOS
{
    /// <summary>
    /// The signed-in user of this till.
    /// </summary>
    public class UserDetails
    {
        public int UserID { get; set; }
        public string UseryName { get; set; }
        public int JobRole { get; set; }
    }
}
