/*
 * xUnit tests that call TestDll's methods as a station would and check their replies against rows
 * in the MariaDB database. xUnit builds a new class instance for each test, so each test gets a
 * new id. The Sql helper reaches the same database directly, outside TestDll, to seed rows and to
 * count what the uploads wrote. Replies are checked in the form each method uses: "1"/"0"/"-9"
 * strings, booleans, or the looked-up value.
 */
using System;
using System.Threading.Tasks;
using MyTestDll;
using MySqlConnector;
using Xunit;

namespace MyTestDll.Tests
{
    /// <summary>
    /// Calls TestDll as a test station does, against the stand-in ww02 schema that ERP_CONN points at.
    /// Each test uses serials and printer ips of its own, so reruns don't collide.
    /// </summary>
    public class TestDllTests
    {
        const string Database = "Server=localhost;User ID=ww02;Password=ww02;Database=ww02";

        readonly TestDll testDll = new TestDll();
        /// <summary>
        /// A GUID in "N" format is 32 hex digits, and the first 12 are kept, so "SN" + id is a
        /// 14-character serial.
        /// </summary>
        readonly string id = Guid.NewGuid().ToString("N").Substring(0, 12);

        static long Sql(string sql, params string[] values)
        {
            using (MySqlConnection connection = new MySqlConnection(Database))
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return Convert.ToInt64(command.ExecuteScalar() ?? 0L);
            }
        }

        void AddUnit()
        {
            // The seven values fill the units columns by position, so they must follow the table's
            // column order. Every value shares the test's id, so the lookups below can find the
            // unit by any of them.
            Sql("INSERT INTO units VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                "PO" + id, "SN" + id, "SEID" + id, "UID" + id, "CARD" + id, "DEV" + id, "EMI" + id);
        }

        [Fact]
        public void FnAddAddsBothNumbers()
        {
            Assert.Equal(5, testDll.fnAdd(2, 3));
        }

        [Fact]
        public void CheckPcbasnKnowsTheUnitsSerials()
        {
            AddUnit();
            Assert.Equal("1", testDll.Sp_Check_Pcbasn("SN" + id, "ICT", "E01", ""));
            Assert.Equal("0", testDll.Sp_Check_Pcbasn("NO" + id, "ICT", "E01", ""));

            // A station's threads check at once through the one TestDll.
            Task<string>[] checks = new Task<string>[8];
            // Eight LongRunning tasks run on their own threads, so their 20 calls each overlap on
            // the shared TestDll. Any reply other than "1" changes the joined string and fails the
            // comparison with twenty '1's.
            for (int t = 0; t < checks.Length; t++)
                checks[t] = Task.Factory.StartNew(() =>
                {
                    string replies = "";
                    for (int i = 0; i < 20; i++)
                        replies += testDll.Sp_Check_Pcbasn("SN" + id, "ICT", "E01", "");
                    return replies;
                }, TaskCreationOptions.LongRunning);
            Assert.All(checks, check => Assert.Equal(new string('1', 20), check.Result));
        }

        [Fact]
        public void SerialLookUpsFindTheUnit()
        {
            AddUnit();
            Assert.Equal("SN" + id, testDll.Sp_Get_sn_BySeid("PO" + id, "SEID" + id, ""));
            Assert.Equal("SN" + id, testDll.Sp_Get_Sn_Byseid_Device("PO" + id, "SEID" + id, "DEV" + id, ""));
            Assert.Equal("SN" + id, testDll.Sp_Get_sn_ByEMI("PO" + id, "EMI" + id, ""));
        }

        [Fact]
        public void CardLookUpsFindTheUnit()
        {
            AddUnit();
            Assert.Equal("CARD" + id, testDll.Sp_Get_Card_ByUID("PO" + id, "UID" + id, "SEID" + id, ""));
            Assert.Equal("CARD" + id, testDll.Sp_Get_Card_Byseid("PO" + id, "SEID" + id, ""));
            Assert.Equal("CARD" + id, testDll.New_Get_uid_Byseid("PO" + id, "SEID" + id, "", ""));
        }

        [Fact]
        public void ResultUploadsStoreARowInTheirOwnTable()
        {
            Assert.Equal("1", testDll.Sp_Upload_Result_Infor("A" + id, "P", "E01", "PC1", "ICT", "PO1", "item", "proj", "SEID1", ""));
            Assert.Equal("1", testDll.Sp_Upload_Result_Infor2("B" + id, "P", "E01", "PC1", "ICT", "PO1", "item", "proj", "SEID1", ""));
            // Each table is counted on its own, which shows that each upload method wrote exactly
            // one row to its own table.
            Assert.Equal(1, Sql("SELECT COUNT(*) FROM test_result WHERE sn = @p0 AND test_station = 'ICT'", "A" + id));
            Assert.Equal(1, Sql("SELECT COUNT(*) FROM test_result2 WHERE sn = @p0 AND seid = 'SEID1'", "B" + id));
        }

        [Fact]
        public void PrintQueueMovesToPrintedOnceThePrinterClearsIt()
        {
            Assert.Equal("1", testDll.Sp_Getsn_Tobe_Print("SN" + id, "SEID1", "CARD1", "IP" + id, ""));
            Assert.Equal("1", testDll.Sp_Getsn_Tobe_Print_iccid("ICC" + id, "SEID1", "CARD1", "ICCID1", "IP" + id, ""));
            // Before the delete, the serial is still queued, so it reads as not printed.
            Assert.False(testDll.Sp_Check_Printed_Or_Not("SN" + id, ""));

            // The delete clears the queue by printer ip, so both queued serials now read as
            // printed. A second delete finds nothing for that ip and returns false.
            Assert.True(testDll.Sp_Delete_Tobe_Print("IP" + id, ""));
            Assert.True(testDll.Sp_Check_Printed_Or_Not("SN" + id, ""));
            Assert.True(testDll.Sp_Check_Printed_Or_Not("ICC" + id, ""));
            Assert.False(testDll.Sp_Delete_Tobe_Print("IP" + id, ""));
        }

        [Fact]
        public void UploadLogStoresTheRow()
        {
            Assert.True(testDll.Sp_Upload_Log("SN" + id, "PO1", "ICT", "item", "PASS", "3.3V", "1", "2026-12-13", "PC1", "proj", "E01", ""));
            Assert.Equal(1, Sql("SELECT COUNT(*) FROM test_log WHERE sn_no = @p0 AND test_data = '3.3V'", "SN" + id));
        }

        [Fact]
        public void AnInputOverOneHundredCharactersFailsAsEachMethodSays()
        {
            // At 101 characters, the input is one past the 100-character limit. Each method
            // reports this in its own form: "-9", a message, or false.
            string tooLong = new string('x', 101);
            Assert.Equal("-9", testDll.Sp_Check_Pcbasn(tooLong, "ICT", "E01", ""));
            Assert.Equal("-9", testDll.Sp_Upload_Result_Infor(tooLong, "P", "E01", "PC1", "ICT", "PO1", "item", "proj", "SEID1", ""));
            Assert.Contains("too long", testDll.Sp_Get_sn_BySeid("PO1", tooLong, ""));
            Assert.False(testDll.Sp_Upload_Log(tooLong, "PO1", "ICT", "item", "PASS", "3.3V", "1", "2026-12-13", "PC1", "proj", "E01", ""));
            Assert.False(testDll.Sp_Delete_Tobe_Print(tooLong, ""));
        }

        [Fact]
        public void ALookUpThatMatchesNothingReturnsEmpty()
        {
            // AddUnit is not called here, so nothing matches the new id.
            Assert.Equal("", testDll.Sp_Get_sn_BySeid("PO" + id, "SEID" + id, ""));
        }
    }
}
