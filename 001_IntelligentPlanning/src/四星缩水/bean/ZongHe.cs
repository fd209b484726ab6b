/*
 * Extends the five-digit draw record with twelve integer slots, six named He and six named Cha.
 * The slots are stored as given and default to 0. Parsing of the digits is inherited unchanged
 * from Base.
 */
using System;
using 五星缩水;

namespace 四星缩水.bean
{
    public class 综合 : Base
    {
        private int he1;
        private int he2;
        private int he3;
        private int he4;
        private int he5;
        private int he6;
        private int cha1;
        private int cha2;
        private int cha3;
        private int cha4;
        private int cha5;
        private int cha6;

        /// <summary>
        /// Leaves the base record and all twelve slots at their defaults.
        /// </summary>
        public 综合()
        {
        }

        /// <summary>
        /// Hands the comma-separated string to the Base constructor, so the same five-field and
        /// parse rules apply. The twelve slots are not derived from the string and stay 0.
        /// </summary>
        public 综合(String opencode)
            : base(opencode)
        {
        }

        public int He1
        {
            get { return he1; }
            set { he1 = value; }
        }
        public int He2
        {
            get { return he2; }
            set { he2 = value; }
        }
        public int He3
        {
            get { return he3; }
            set { he3 = value; }
        }
        public int He4
        {
            get { return he4; }
            set { he4 = value; }
        }
        public int He5
        {
            get { return he5; }
            set { he5 = value; }
        }
        public int He6
        {
            get { return he6; }
            set { he6 = value; }
        }
        public int Cha1
        {
            get { return cha1; }
            set { cha1 = value; }
        }
        public int Cha2
        {
            get { return cha2; }
            set { cha2 = value; }
        }
        public int Cha3
        {
            get { return cha3; }
            set { cha3 = value; }
        }
        public int Cha4
        {
            get { return cha4; }
            set { cha4 = value; }
        }
        public int Cha5
        {
            get { return cha5; }
            set { cha5 = value; }
        }
        public int Cha6
        {
            get { return cha6; }
            set { cha6 = value; }
        }
    }
}
