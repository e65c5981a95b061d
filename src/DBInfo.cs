using System.Data.OracleClient;

namespace MyTestDll
{
    class DBInfo
    {
        static readonly string erpConString = System.Environment.GetEnvironmentVariable("ERP_CONN") ?? "data source=db.example:1521/orc1;Persist Security Info=True;User ID=ww02;Password=YOUR_PASSWORD;Unicode=True";

        /// <summary>
        /// Every caller gets a new connection of its own, so TestDll instances and threads
        /// share no open or closed state.
        /// </summary>
        public static OracleConnection getErpConn
        {
            get { return new OracleConnection(erpConString); }
        }
    }
}
