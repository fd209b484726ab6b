/*
 * Holds one record made of a sequence identifier and a code string. The two-argument constructor
 * reshapes the identifier according to its length into a "20"-prefixed form with a hyphen, splits
 * that into Date and Num, and strips commas from the code. Results is a plain string that both
 * constructors leave empty.
 */
using System;

namespace bean
{
    /// <summary>
    /// bean
    /// </summary>
    public class Model
    {
        private int num;
        private string expect = string.Empty;
        private string opencode = string.Empty;
        private string date = string.Empty;
        private string results = string.Empty;
        public Model()
        {
        }
        /// <summary>
        /// Example: the 12-character value "xx123456-789" drops its first two characters and
        /// becomes "20123456-789", which gives Date "20123456" and Num 789. The 11-character form
        /// takes the three characters straight after position 8, and the 10-character form adds a
        /// leading zero to its last two.
        /// </summary>
        public Model(string expect, string opencode)
        {
            if (expect != null)
            {
                if (expect.Length == 13) this.expect = string.Format("20{0}-{1}", expect.Substring(2, 6), expect.Substring(9, 4));
                if (expect.Length == 12) this.expect = string.Format("20{0}-{1}", expect.Substring(2, 6), expect.Substring(9, 3));
                if (expect.Length == 11) this.expect = string.Format("20{0}-{1}", expect.Substring(2, 6), expect.Substring(8, 3));
                if (expect.Length == 10) this.expect = string.Format("20{0}-0{1}", expect.Substring(2, 6), expect.Substring(8, 2));
                if (expect.Length == 9) this.expect = string.Format("20{0}-{1}", expect.Substring(0, 6), expect.Substring(6, 3));
                if (expect.Length == 6) this.expect = expect;
                if (expect.Length == 7) this.expect = expect;
                if (expect.Length == 8) this.expect = expect;
            }
            // Lengths 6 to 8 are kept whole, so Date stays empty. A null identifier or any other
            // length leaves expect empty, and then int.Parse throws FormatException, as it does
            // for any non-digit sequence.
            if (this.expect.Length > 8)
            {
                Date = this.expect.Substring(0, 8);
                // The sequence is everything after the hyphen: three digits, or four in the
                // 13-character form.
                Num = int.Parse(this.expect.Substring(9));
            }
            else
            {
                Num = int.Parse(this.expect);
            }
            // Commas are removed, so "1,2,3" is stored as "123". A null opencode throws
            // NullReferenceException here.
            this.opencode = opencode.Replace(",", "");
        }
        public string Expect
        {
            get { return expect; }
            set { expect = value; }
        }

        public string Opencode
        {
            get { return opencode; }
            set { opencode = value; }
        }

        public string Results
        {
            get { return results; }
            set { results = value; }
        }

        public int Num { get => num; set => num = value; }

        public string Date { get => date; set => date = value; }
    }
}
