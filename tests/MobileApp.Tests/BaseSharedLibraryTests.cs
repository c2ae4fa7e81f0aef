/*
 * Unit-tests BaseSharedLibrary without a server. A DataTable that is compressed and then
 * decompressed comes back as a DataSet holding one equal table. Null input, or bytes not in that
 * format, decompress to null. A generated credential decompresses to a one-row table of employee
 * id, session id and language culture. IsUpdate is true only for a strictly newer server version.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using MivaDex;
using Xunit;

namespace MobileApp.Tests
{
    public class BaseSharedLibraryTests
    {
        [Fact]
        public void CompressedRequestTableComesBackEqual()
        {
            DataTable oDataTable = new DataTable();
            oDataTable.Columns.Add("Date", typeof(DateTime));
            oDataTable.Columns.Add("Amount", typeof(decimal));
            oDataTable.Columns.Add("Limited", typeof(bool));
            oDataTable.Columns.Add("Note");
            // A single row mixes a date-time, a decimal with a fractional part, a bool and a plain
            // string column, so each column type and value is checked across the round trip.
            oDataTable.Rows.Add(new DateTime(2024, 3, 15, 8, 30, 0), 1250000.75m, true, "Dentist");

            // A DataTable goes in, but the result is cast to DataSet, so the decompressed object
            // is expected to come back wrapped in a set.
            DataSet oDataSet = BaseSharedLibrary.DecompressObject(BaseSharedLibrary.CompressObject(oDataTable)) as DataSet;

            Assert.NotNull(oDataSet);
            DataTable oResult = Assert.Single(oDataSet.Tables.Cast<DataTable>());
            Assert.Equal(typeof(DateTime), oResult.Columns["Date"].DataType);
            Assert.Equal(typeof(decimal), oResult.Columns["Amount"].DataType);
            Assert.Equal(typeof(bool), oResult.Columns["Limited"].DataType);
            DataRow oRow = Assert.Single(oResult.Rows.Cast<DataRow>());
            Assert.Equal(oDataTable.Rows[0].ItemArray, oRow.ItemArray);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("not compressed data")]
        public void BytesNotInTheFormatGiveNull(string Text)
        {
            byte[] Data = Text == null ? null : Encoding.UTF8.GetBytes(Text);

            Assert.Null(BaseSharedLibrary.DecompressObject(Data));
        }

        [Fact]
        public void GenerateCredentialCarriesTheThreeColumns()
        {
            Credential oCredential = new Credential();
            oCredential.EmployeeId = Guid.NewGuid();
            oCredential.MobileSessionId = Guid.NewGuid();
            // Index 1 of LanguageList is expected to carry the culture id-ID that is asserted
            // below.
            oCredential.CurrentLanguage = BaseSharedLibrary.LanguageList()[1];

            DataSet oDataSet = BaseSharedLibrary.DecompressObject(BaseSharedLibrary.GenerateCredential(oCredential)) as DataSet;

            DataRow oRow = Assert.Single(oDataSet.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(oCredential.EmployeeId, BaseSharedLibrary.ConvertGuid(oRow["EmployeeId"]));
            Assert.Equal(oCredential.MobileSessionId, BaseSharedLibrary.ConvertGuid(oRow["MobileSessionId"]));
            Assert.Equal("id-ID", oRow["LanguageCulture"]);
        }

        /// <summary>
        /// A shorter version string such as 1.0, an older version and an empty string all count as
        /// no update. Only a higher server version returns true.
        /// </summary>
        [Theory]
        [InlineData("1.0.0.0", "1.0.0.1", true)]
        [InlineData("1.0.0.0", "1.0.0.0", false)]
        [InlineData("1.0.0.0", "1.0", false)]
        [InlineData("1.2.0.0", "1.1.9.9", false)]
        [InlineData("1.0.0.0", "", false)]
        public void IsUpdateOnlyForANewerServerVersion(string ClientVersion, string ServerVersion, bool Expected)
        {
            Assert.Equal(Expected, BaseSharedLibrary.IsUpdate(ClientVersion, ServerVersion));
        }
    }
}
