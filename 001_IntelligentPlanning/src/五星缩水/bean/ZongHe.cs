/*
 * Holds one five-digit candidate for the filters in fiveCodeUtils. The opencode constructor passes
 * the code to Base, and the parameterless one leaves everything at its defaults. Members the
 * filters read, such as PlayOpenCode, Million and Num号码, are not declared in this class, so they
 * come through Base.
 */
using System;

namespace 五星缩水.bean
{
    public class 综合 : Base
    {
        /// <summary>
        /// He1 to He10 and Cha1 to Cha10 are plain slots with no calculation here. They stay 0
        /// until a caller sets them, and none of the filters in fiveCodeUtils reads them.
        /// </summary>
        private int he1;
        private int he2;
        private int he3;
        private int he4;
        private int he5;
        private int he6;
        private int he7;
        private int he8;
        private int he9;
        private int he10;
        private int cha1;
        private int cha2;
        private int cha3;
        private int cha4;
        private int cha5;
        private int cha6;
        private int cha7;
        private int cha8;
        private int cha9;
        private int cha10;

        /// <summary>
        /// Sets no code, so the inherited members keep whatever Base's parameterless constructor
        /// gives them.
        /// </summary>
        public 综合()
        {

        }

        /// <summary>
        /// Passes opencode on unchanged; any parsing of it is done by Base.
        /// </summary>
        public 综合(String opencode) : base(opencode) { }

        public int He1
        {
            get { return he1; }
            set { this.he1 = value; }
        }
        public int He2
        {
            get { return he2; }
            set { this.he2 = value; }
        }
        public int He3
        {
            get { return he3; }
            set { this.he3 = value; }
        }
        public int He4
        {
            get { return he4; }
            set { this.he4 = value; }
        }
        public int He5
        {
            get { return he5; }
            set { this.he5 = value; }
        }
        public int He6
        {
            get { return he6; }
            set { this.he6 = value; }
        }
        public int He7
        {
            get { return he7; }
            set { this.he7 = value; }
        }
        public int He8
        {
            get { return he8; }
            set { this.he8 = value; }
        }
        public int He9
        {
            get { return he9; }
            set { this.he9 = value; }
        }
        public int He10
        {
            get { return he10; }
            set { this.he10 = value; }
        }
        public int Cha1
        {
            get { return cha1; }
            set { this.cha1 = value; }
        }
        public int Cha2
        {
            get { return cha2; }
            set { this.cha2 = value; }
        }
        public int Cha3
        {
            get { return cha3; }
            set { this.cha3 = value; }
        }
        public int Cha4
        {
            get { return cha4; }
            set { this.cha4 = value; }
        }
        public int Cha5
        {
            get { return cha5; }
            set { this.cha5 = value; }
        }
        public int Cha6
        {
            get { return cha6; }
            set { this.cha6 = value; }
        }
        public int Cha7
        {
            get { return cha7; }
            set { this.cha7 = value; }
        }
        public int Cha8
        {
            get { return cha8; }
            set { this.cha8 = value; }
        }
        public int Cha9
        {
            get { return cha9; }
            set { this.cha9 = value; }
        }
        public int Cha10
        {
            get { return cha10; }
            set { this.cha10 = value; }
        }
    }
}
