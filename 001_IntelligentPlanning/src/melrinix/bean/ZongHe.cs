/*
 * Splits a five-character digit string into five int properties, numbering positions from the
 * right, and keeps both the string and an array of the digits.
 */
namespace melrinix.bean
{
    public class 综合
    {
        private string opencode;
        private string playOpenCode;
        private int _第一位;
        private int _第二位;
        private int _第三位;
        private int _第四位;
        private int _第五位;

        private int[] num号码;

        /// <summary>
        /// The parameterless constructor leaves every digit at 0 and the strings and array null.
        /// </summary>
        public 综合()
        {

        }


        public 综合(string opencode)
        {
            // Example: "12345" gives 第一位 5 (the last character) and 第五位 1. opencode needs at least
            // five characters, each a digit, or Substring or int.Parse throws. Only the first five
            // characters are read, but Opencode keeps the whole string.
            _第一位 = int.Parse(opencode.Substring(4, 1));
            _第二位 = int.Parse(opencode.Substring(3, 1));
            _第三位 = int.Parse(opencode.Substring(2, 1));
            _第四位 = int.Parse(opencode.Substring(1, 1));
            _第五位 = int.Parse(opencode.Substring(0, 1));
            // The array is built once, here, in order 第一位 to 第五位, for example {5,4,3,2,1}. Setting
            // a digit property later does not change it.
            Num号码 = new int[] { _第一位, _第二位, _第三位, _第四位, _第五位 };
            this.opencode = opencode;

        }

        public int 第一位
        {
            get { return _第一位; }
            set { _第一位 = value; }
        }

        public int 第二位
        {
            get { return _第二位; }
            set { _第二位 = value; }
        }

        public int 第三位
        {
            get { return _第三位; }
            set { _第三位 = value; }
        }

        public int 第四位
        {
            get { return _第四位; }
            set { _第四位 = value; }
        }

        public int 第五位
        {
            get { return _第五位; }
            set { _第五位 = value; }
        }

        public string PlayOpenCode
        {
            get { return playOpenCode; }
            set { playOpenCode = value; }
        }

        public int[] Num号码
        {
            get { return num号码; }
            set { num号码 = value; }
        }

        public string Opencode
        {
            get { return opencode; }
            set { opencode = value; }
        }
    }
}
