/*
 * Round-trips ECUFileData through XML. A test writes it with DataContractSerializer to a temporary
 * file, reads it back through ECUfileManager.GetECUData, and compares the nested uploads and ECUs
 * field by field. A truncated file or a missing one must give null or data that is not valid,
 * without throwing. Each test uses a file name made unique by a GUID and deletes the file in
 * finally.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using Xunit;

namespace VALLAREX.ReportingFramework.Tests
{
    public class ECUFileTests
    {
        [Fact]
        public void ECUFileWrittenAsXmlIsReadBackWithBothECUs()
        {
            ECUFileData data = new ECUFileData();
            data.Date = new DateTime(2020, 5, 4, 10, 30, 0);
            data.DataIsValid = true;

            ECUFileData.ECUFileDataUpload upload = new ECUFileData.ECUFileDataUpload();
            upload.UploadDate = new DateTime(2020, 5, 3);
            upload.DataIsValid = true;

            ECUFileData.ECUFileDataUpload.ECU valid = new ECUFileData.ECUFileDataUpload.ECU();
            valid.Operator = "City Bus";
            valid.BusNumber = "4711";
            valid.SerialNumber = "123456";
            valid.ECUsrcAdr = 3;
            valid.Mileage = 123456.5;
            valid.NrOfEvents = 7;
            valid.OperatingHours = 2345.25;
            valid.ProjectTyp = ProjectTyp.DIWA5_UDS;
            valid.DataIsValid = true;

            // The invalid unit carries only a serial number. The test checks that it still reads
            // back as the second list entry, with its flag kept, and is not dropped.
            ECUFileData.ECUFileDataUpload.ECU invalid = new ECUFileData.ECUFileDataUpload.ECU();
            invalid.SerialNumber = "654321";
            invalid.DataIsValid = false;

            upload.ECUList.Add(valid);
            upload.ECUList.Add(invalid);
            data.ECUFileDataUploads.Add(upload);

            // The "N" format writes the GUID as 32 hex digits without hyphens, which keeps the
            // name unique and valid as a file name.
            string file = Path.Combine(Path.GetTempPath(), "ecufile_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (FileStream stream = File.Create(file))
                {
                    // The file is written with DataContractSerializer itself, so the test depends
                    // on GetECUData reading that XML format.
                    new DataContractSerializer(typeof(ECUFileData)).WriteObject(stream, data);
                }

                ECUFileData read = new ECUfileManager(file).GetECUData();

                Assert.NotNull(read);
                Assert.True(read.DataIsValid);
                // The stored date includes the time of day, and it must come back exactly, not
                // only the day.
                Assert.Equal(data.Date, read.Date);
                Assert.Single(read.ECUFileDataUploads);
                Assert.Equal(new DateTime(2020, 5, 3), read.ECUFileDataUploads[0].UploadDate);
                Assert.Equal(2, read.ECUFileDataUploads[0].ECUList.Count);

                ECUFileData.ECUFileDataUpload.ECU first = read.ECUFileDataUploads[0].ECUList[0];
                ECUFileData.ECUFileDataUpload.ECU second = read.ECUFileDataUploads[0].ECUList[1];
                Assert.True(first.DataIsValid);
                Assert.Equal("City Bus", first.Operator);
                Assert.Equal("4711", first.BusNumber);
                Assert.Equal(3, first.ECUsrcAdr);
                Assert.Equal(123456.5, first.Mileage);
                Assert.Equal(7, first.NrOfEvents);
                Assert.Equal(ProjectTyp.DIWA5_UDS, first.ProjectTyp);
                Assert.False(second.DataIsValid);
                Assert.Equal("654321", second.SerialNumber);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void MalformedOrMissingECUFileGivesNoDataWithoutThrowing()
        {
            string file = Path.Combine(Path.GetTempPath(), "ecufile_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                // The XML stops in the middle of an element, so parsing cannot complete.
                File.WriteAllText(file, "<ECUFileData><Date>not a date");

                ECUFileData read = new ECUfileManager(file).GetECUData();

                Assert.True(read == null || !read.DataIsValid);
            }
            finally
            {
                File.Delete(file);
            }

            // By this point the file has been deleted, so the same manager call now covers a path
            // that does not exist.
            ECUFileData missing = new ECUfileManager(file).GetECUData();
            Assert.True(missing == null || !missing.DataIsValid);
        }
    }
}
