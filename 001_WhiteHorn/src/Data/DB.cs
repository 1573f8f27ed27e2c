/*
 * Holds the settings for one database connection (server address, database name, login, password,
 * description and two port numbers) and turns them into connection strings. Each field has a plain
 * get/set property, so values can change after construction. The two connection-string properties
 * are built on each read from the current field values and differ only in which port they use.
 */
namespace WhiteHorn.Data
{
    public class DB
    {
        private string dataSource;
        private string database;
        private string userID;
        private string password;
        private string description;
        private string localPort;
        private string remotePort;

        public DB(string address, string db, string uid, string pass, string descr, string localPortNum, string remotePortNum)
        {
            this.dataSource = address;
            this.database = db;
            this.userID = uid;
            this.password = pass;
            this.description = descr;
            this.localPort = localPortNum;
            this.remotePort = remotePortNum;
        }

        /// <summary>
        /// Both ports get WhiteHorn.RES.FIREBIRD_DEFAULT_PORT, so the local and remote connection
        /// strings come out the same unless a port is set later.
        /// </summary>
        public DB(string address, string db, string uid, string pass, string descr) : this(address, db, uid, pass, descr, WhiteHorn.RES.FIREBIRD_DEFAULT_PORT, WhiteHorn.RES.FIREBIRD_DEFAULT_PORT)
        {
        }

        /// <summary>
        /// Same as the five-argument form, but Description is left null.
        /// </summary>
        public DB(string address, string db, string uid, string pass) : this(address, db, uid, pass, null, WhiteHorn.RES.FIREBIRD_DEFAULT_PORT, WhiteHorn.RES.FIREBIRD_DEFAULT_PORT)
        {
        }

        public string DataSource
        {
            get
            {
                return this.dataSource;
            }
            set
            {
                this.dataSource = value;
            }
        }

        public string Database
        {
            get
            {
                return this.database;
            }
            set
            {
                this.database = value;
            }
        }

        public string UserID
        {
            get
            {
                return this.userID;
            }
            set
            {
                this.userID = value;
            }
        }

        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }

        public string LocalPort
        {
            get
            {
                return this.localPort;
            }
            set
            {
                this.localPort = value;
            }
        }

        public string RemotePort
        {
            get
            {
                return this.remotePort;
            }
            set
            {
                this.remotePort = value;
            }
        }

        public string LocalConnectionString
        {
            get
            {
                // The values are joined as given, with no quoting. For example, with dataSource
                // "host", database "db", userID "u" and password "p", the result is "Data
                // Source=host;Database=db;User Id=u;Password=p;Port=" followed by localPort.
                return ((((((((("Data Source=" + this.dataSource) + ";Database=") + this.database) + ";User Id=") + this.userID) + ";Password=") + this.password) + ";Port=") + this.localPort);
            }
        }

        public string RemoteConnectionString
        {
            get
            {
                // Built the same way as LocalConnectionString, except that the port comes from
                // remotePort.
                return ((((((((("Data Source=" + this.dataSource) + ";Database=") + this.database) + ";User Id=") + this.userID) + ";Password=") + this.password) + ";Port=") + this.remotePort);
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }
    }
}
