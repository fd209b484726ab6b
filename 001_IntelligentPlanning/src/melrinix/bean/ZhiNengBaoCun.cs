/*
 * Stores twenty independent boolean flags as a plain property bag: ten named 激活控件 and ten named
 * 内容改变, numbered one to ten. All of them start false, and the class has no logic linking one flag
 * to another.
 */
namespace melrinix.bean
{
    /// <summary>
    /// 作用：保存数据状态
    /// </summary>
    public class 智能保存
    {
        /// <summary>
        /// Each property only reads or writes its own backing field; setting one flag never changes
        /// another.
        /// </summary>
        private bool _激活控件一;

        public bool 激活控件一
        {
            get { return _激活控件一; }
            set { _激活控件一 = value; }
        }
        private bool _激活控件二;

        public bool 激活控件二
        {
            get { return _激活控件二; }
            set { _激活控件二 = value; }
        }
        private bool _激活控件三;

        public bool 激活控件三
        {
            get { return _激活控件三; }
            set { _激活控件三 = value; }
        }
        private bool _激活控件四;

        public bool 激活控件四
        {
            get { return _激活控件四; }
            set { _激活控件四 = value; }
        }
        private bool _激活控件五;

        public bool 激活控件五
        {
            get { return _激活控件五; }
            set { _激活控件五 = value; }
        }
        private bool _激活控件六;

        public bool 激活控件六
        {
            get { return _激活控件六; }
            set { _激活控件六 = value; }
        }
        private bool _激活控件七;

        public bool 激活控件七
        {
            get { return _激活控件七; }
            set { _激活控件七 = value; }
        }
        private bool _激活控件八;

        public bool 激活控件八
        {
            get { return _激活控件八; }
            set { _激活控件八 = value; }
        }
        private bool _激活控件九;

        public bool 激活控件九
        {
            get { return _激活控件九; }
            set { _激活控件九 = value; }
        }
        private bool _激活控件十;

        public bool 激活控件十
        {
            get { return _激活控件十; }
            set { _激活控件十 = value; }
        }
        /// <summary>
        /// The 内容改变 flags follow the same pattern as the 激活控件 flags. The two sets are linked only
        /// by their shared numbering.
        /// </summary>
        private bool _内容改变一;

        public bool 内容改变一
        {
            get { return _内容改变一; }
            set { _内容改变一 = value; }
        }
        private bool _内容改变二;

        public bool 内容改变二
        {
            get { return _内容改变二; }
            set { _内容改变二 = value; }
        }
        private bool _内容改变三;

        public bool 内容改变三
        {
            get { return _内容改变三; }
            set { _内容改变三 = value; }
        }
        private bool _内容改变四;

        public bool 内容改变四
        {
            get { return _内容改变四; }
            set { _内容改变四 = value; }
        }
        private bool _内容改变五;

        public bool 内容改变五
        {
            get { return _内容改变五; }
            set { _内容改变五 = value; }
        }
        private bool _内容改变六;

        public bool 内容改变六
        {
            get { return _内容改变六; }
            set { _内容改变六 = value; }
        }
        private bool _内容改变七;

        public bool 内容改变七
        {
            get { return _内容改变七; }
            set { _内容改变七 = value; }
        }
        private bool _内容改变八;

        public bool 内容改变八
        {
            get { return _内容改变八; }
            set { _内容改变八 = value; }
        }
        private bool _内容改变九;

        public bool 内容改变九
        {
            get { return _内容改变九; }
            set { _内容改变九 = value; }
        }
        private bool _内容改变十;

        public bool 内容改变十
        {
            get { return _内容改变十; }
            set { _内容改变十 = value; }
        }
    }
}
