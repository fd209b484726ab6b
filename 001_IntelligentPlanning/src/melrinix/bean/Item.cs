/*
 * Holds one filter rule for the matching methods in Utils: a list of codes, a Name whose
 * characters select positions, and two flags. State starts true, so a listed code counts as
 * agreeing, and IsWrong starts true, which puts the item in the tolerated-miss count. Name starts
 * null.
 */
using System.Collections.Generic;

namespace melrinix.bean
{
    public class Item
    {
        private List<string> _codeList = new List<string>();
        private bool _state = true;
        private bool _isWrong = true;

        public List<string> CodeList
        {
            get { return _codeList; }
            set { _codeList = value; }
        }
        private int _position;

        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public bool State
        {
            get { return _state; }
            set { _state = value; }
        }

        public bool IsWrong
        {
            get { return _isWrong; }
            set { _isWrong = value; }
        }
    }
}
