/*
 * Carries one login attempt and its parsed reply between 登录验证 and html解析. UserName, Pwd and Key
 * start as empty strings and are set from the request. StateCode, 机器码 and Sign are copied from
 * tagged text in the reply, and ErrorMsg holds a message on failure. The remaining strings start
 * null and Verify starts false.
 */
namespace melrinix.bean
{
    public class Results
    {
        private string _userName = string.Empty;
        private string _pwd = string.Empty;
        private string _key = string.Empty;
        private string _stateCode;
        private string _机器码;
        private string _sign;
        private bool _verify = false;
        private string _errorMsg;

        public string StateCode
        {
            get { return _stateCode; }
            set { _stateCode = value; }
        }

        public string 机器码
        {
            get { return _机器码; }
            set { _机器码 = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public string Sign
        {
            get { return _sign; }
            set { _sign = value; }
        }

        public bool Verify
        {
            get { return _verify; }
            set { _verify = value; }
        }

        public string ErrorMsg
        {
            get { return _errorMsg; }
            set { _errorMsg = value; }
        }
    }
}
