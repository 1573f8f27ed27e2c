/*
 * Holds one user account: a login, a password, a description, a numeric level and two UI values,
 * one a string and one a vCommonTools.Node. The login is set only by a constructor and has no
 * setter. The other values can be changed through properties. Constructors that omit the level
 * take it from USER_LEVEL.GetDefaultLevel(), and those that omit the description or password leave
 * them null.
 */
namespace WhiteHorn.Data
{
    using vCommonTools;

    public class User
    {
        private string lg;
        private string psw;
        private string descr;
        private int level;
        /// <summary>
        /// UI and UINode are not taken by any constructor. They are set through their properties,
        /// and Clone copies them too.
        /// </summary>
        private string ui;
        private vCommonTools.Node uiNode;

        public User(string login, string password, string description, int level)
        {
            this.lg = login;
            this.psw = password;
            this.descr = description;
            this.level = level;
        }

        public User(string login, string password, string descr) : this(login, password, descr, USER_LEVEL.GetDefaultLevel())
        {
        }

        public User(string login, string password) : this(login, password, null, USER_LEVEL.GetDefaultLevel())
        {
        }

        public User(string login) : this(login, null, null, USER_LEVEL.GetDefaultLevel())
        {
        }

        public string Login
        {
            get
            {
                return this.lg;
            }
        }

        public string Password
        {
            get
            {
                return this.psw;
            }
            set
            {
                this.psw = value;
            }
        }

        public string Description
        {
            get
            {
                return this.descr;
            }
            set
            {
                this.descr = value;
            }
        }

        public int Level
        {
            get
            {
                return this.level;
            }
            set
            {
                this.level = value;
            }
        }

        public string UI
        {
            get
            {
                return this.ui;
            }
            set
            {
                this.ui = value;
            }
        }

        public vCommonTools.Node UINode
        {
            get
            {
                return this.uiNode;
            }
            set
            {
                this.uiNode = value;
            }
        }

        /// <summary>
        /// Builds the copy with the four-argument constructor, then sets UI and UINode separately,
        /// because the constructor does not take them.
        /// </summary>
        public WhiteHorn.Data.User Clone()
        {
            WhiteHorn.Data.User user;
            user = new User(this.lg, this.psw, this.descr, this.level);
            user.UI = this.ui;
            // The Node is assigned to the copy as it is and is not cloned.
            user.UINode = this.uiNode;
            return user;
        }
    }
}
