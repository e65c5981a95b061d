using System.Data.OracleClient;

namespace MyTestDll
{
    class DBInfo
    {
        static readonly OracleConnection erpCon = new OracleConnection(System.Environment.GetEnvironmentVariable("ERP_CONN") ?? "data source=db.example:1521/orc1;Persist Security Info=True;User ID=ww02;Password=YOUR_PASSWORD;Unicode=True");

        /// <summary>
        /// Every caller gets this same static connection, so all TestDll instances and threads
        /// share one OracleConnection and one open or closed state.
        /// </summary>
        public static OracleConnection getErpConn
        {
            get { return erpCon; }
        }
    }
}
