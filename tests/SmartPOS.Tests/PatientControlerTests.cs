/*
 * Walks one patient through add, list, read, update and delete with PatientControler. After each
 * step it checks that GetPatientCode reports the highest patient ID. The first assertion needs
 * tbl_pos_patients to be empty when the test starts.
 */
using System.Data;
using System.Linq;
using SmartPOS.Forms.CustomersForms;
using SmartPOS.Forms.PatientsForms;
using Xunit;

namespace SmartPOS.Tests
{
    public class PatientControlerTests : IClassFixture<DatabaseFixture>
    {
        [Fact]
        public void AddsListsReadsUpdatesAndDeletesAPatient()
        {
            PatientControler patients = new PatientControler();
            // No patient yet: MAX is NULL, which counts as 0.
            Assert.Equal(0, patients.GetPatientCode());
            TestDatabase.Execute("INSERT INTO tbl_pos_patients (ID, PatientName) VALUES (4, 'Old One'), (9, 'Old Two');");
            // With rows 4 and 9 present, the highest ID, 9, is returned rather than the row count.
            Assert.Equal(9, patients.GetPatientCode());

            PatientsDetailsInfo info = new PatientsDetailsInfo
            {
                PatientCode = 10, PatientName = "Nimal Perera", PatientAddress = "12, Lake Road, Kandy",
                PatientMobile = "0771234567", PatientNIC = "851234567V", PatientAge = 38, Visit = 1
            };
            // The new patient is stored under its given PatientCode of 10, which becomes the new
            // highest.
            Assert.True(patients.AddNewPatient(info));
            Assert.Equal(10, patients.GetPatientCode());
            DataTable list = patients.GetPatients();
            Assert.Equal(new[] { 4, 9, 10 }, list.Rows.Cast<DataRow>().Select(r => System.Convert.ToInt32(r["ID"])).OrderBy(i => i));

            PatientsDetailsInfo read = patients.SelectPatientInfo("10");
            Assert.Equal(new object[] { 10, "Nimal Perera", "12, Lake Road, Kandy", "0771234567", "851234567V", 38, 1 },
                new object[] { read.PatientCode, read.PatientName, read.PatientAddress, read.PatientMobile, read.PatientNIC, read.PatientAge, read.Visit });

            // The apostrophe checks that a name containing a quote is stored and read back
            // unchanged.
            info.PatientName = "Nimal O'Perera";
            info.PatientMobile = "0719876543";
            info.PatientAge = 39;
            info.Visit = 2;
            Assert.True(patients.UpdatePatient(info));
            read = patients.SelectPatientInfo("10");
            Assert.Equal(new object[] { "Nimal O'Perera", "0719876543", 39, 2 }, new object[] { read.PatientName, read.PatientMobile, read.PatientAge, read.Visit });
            // Patient 9 keeps its name, so the update changed only row 10.
            Assert.Equal("Old Two", patients.SelectPatientInfo("9").PatientName);

            Assert.True(patients.DeletePatient("10"));
            // Reading a deleted patient gives back an info object whose PatientCode stays 0
            // instead of failing.
            Assert.Equal(0, patients.SelectPatientInfo("10").PatientCode);
            // After the delete, the highest ID drops back to 9.
            Assert.Equal(9, patients.GetPatientCode());
        }
    }
}
