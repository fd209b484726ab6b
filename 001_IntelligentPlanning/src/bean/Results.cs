/*
 * Carries the result of a verification exchange: state codes, 机器码, a signature, user name,
 * password, key, an error message and a Verify flag. Every member is a plain property with no
 * validation. Each string starts empty except PowerState.
 */
namespace bean
{
    public class Results
    {
        private string _stateCode = string.Empty;
        /// <summary>
        /// Reads and writes _powerState, which is declared further down with a default of "-1".
        /// PowerState therefore reports "-1" until it is set, while the other strings start out
        /// empty.
        /// </summary>
        public string PowerState
        {
            get { return _powerState; }
            set { _powerState = value; }
        }
        public string StateCode
        {
            get { return _stateCode; }
            set { _stateCode = value; }
        }

        private string _机器码 = string.Empty;
        public string 机器码
        {
            get { return _机器码; }
            set { _机器码 = value; }
        }

        private string _sign = string.Empty;
        public string Sign
        {
            get { return _sign; }
            set { _sign = value; }
        }

        private string _userName = string.Empty;

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// Pwd and Key keep exactly the value assigned to them, with no transformation in this
        /// class.
        /// </summary>
        private string _pwd = string.Empty;

        public string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        private string _key = string.Empty;

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        private string _errorMsg = string.Empty;

        public string ErrorMsg
        {
            get { return _errorMsg; }
            set { _errorMsg = value; }
        }

        private string _powerState  = "-1";
        /// <summary>
        /// Verify starts false, and nothing in this class changes it except its own setter.
        /// </summary>
        private bool _verify = false;

        public bool Verify
        {
            get { return _verify; }
            set { _verify = value; }
        }
    }
}
