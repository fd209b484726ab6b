/*
 * Holds one named plan's settings: a byte table (Modulus), DMSM count, plan cycle, latest start
 * term and auto-execute flag. Most setters raise change notifications only when the value actually
 * changes. The settings round-trip through an XML element. ResetModulus fills the table from a
 * shared Random, and GetNextValue uses the table to map a term and a current value into a range.
 */
using System;
using System.Text;
using System.Xml.Linq;
using System.Linq;

namespace IntelligentPlanning.CP.app
{
	public class PlanParameter : NotifyPropertyChangedBase
	{
		public bool HasInit { get; private set; }


		/// <summary>
		/// Shared by all instances, so ResetModulus locks on it before use.
		/// </summary>
		private static Random _random = new Random();
		private int _maxDMSMCount;
		public const string XML_NODE_NAME = "PlanParameter";


		private bool _autoExecute;
		public bool AutoExecute
		{
			get { return _autoExecute; }
			set
			{
				if(_autoExecute == value)return;
				_autoExecute = value;
				RaisePropertyChanged("AutoExecute");
			}
		}
		
		private string _name="";
		public string Name
		{
			get { return _name; }
			set
			{
				if(_name == value)return;
				_name = value;
				RaisePropertyChanged("Name");
			}
		}

		private int _dmsmCount = 1;

		private byte[] _modulus;
		public byte[] Modulus
		{
			get

			{
				// Created on first access with at least 10 bytes, e.g. a max of 4 gives 10 and 16
				// gives 16.
				if(_modulus == null)
					_modulus = new byte[_maxDMSMCount > 10 ? _maxDMSMCount : 10];
				return _modulus;
			}
		}
		public int DMSMCount
		{
			get { return _dmsmCount; }
			set
			{
				if(_dmsmCount == value)return;
				_dmsmCount = value;
				RaisePropertyChanged("DMSMCount");
			}
		}

		private int _planCycle = 3;
		public int PlanCycle
		{
			get { return _planCycle; }
			set
			{
				if (_planCycle == value) return;
				_planCycle = value;
				RaisePropertyChanged("PlanCycle");
			}
		}

		public long LatestStartTerm { get; set; }

		public PlanParameter(int maxDMSMCount)
		{
			this._maxDMSMCount = maxDMSMCount;
		}

		/// <summary>
		/// Renders each byte as two lowercase hex digits joined by dashes, e.g. {10,255} gives
		/// "0a-ff"; an empty table gives "".
		/// </summary>
		public string GetModulusString()
		{
			StringBuilder sb = new StringBuilder();
			foreach(byte b in Modulus)
			{
				sb.Append(b.ToString("x2"));
				sb.Append("-");
			}
			if(sb.Length > 0)
				sb.Remove(sb.Length - 1, 1);
			return sb.ToString();
		}

		public XElement ToXml()
		{
			return new XElement(XML_NODE_NAME,
				new XAttribute("Name",Name),
				new XAttribute("Modulus", Modulus == null ? "" : Modulus.ToSplitString(",")),
				new XAttribute("DMSMCount", DMSMCount),
				new XAttribute("PlanCycle", PlanCycle),
				new XAttribute("LatestStartTerm", LatestStartTerm),
				new XAttribute("AutoExecute", Convert.ToBoolean(AutoExecute?1:0)));
		}

		public void LoadXml(XElement config)
		{
			// With no element, nothing changes and HasInit stays false.
			if(config == null)return;
			XAttribute at;
			at = config.Attribute("Name");
			if(at != null)
				Name = at.Value;

			at = config.Attribute("Modulus");
			if (at != null)
				_modulus = at.Value.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries).Select(x => Convert.ToByte(x)).ToArray();

			at = config.Attribute("DMSMCount");
			if(at != null)
				DMSMCount = Convert.ToInt32(at.Value);

			at = config.Attribute("PlanCycle");
			if (at != null)
				PlanCycle = Convert.ToInt32(at.Value);

			at = config.Attribute("LatestStartTerm");
			if (at != null)
				LatestStartTerm = Convert.ToInt64(at.Value);

			at = config.Attribute("AutoExecute");
			if (at != null)
				AutoExecute = Convert.ToBoolean(at.Value);
			

			// Set even when no attributes were present.
			HasInit = true;
		}



		public int GetNextValue(long index, int nowValue, long nowTerm, int minValue, int maxValue)
		{
			index = (nowValue + nowTerm + index) % Modulus.Length;
            int hm = Modulus.Length / 2;
            int a = Modulus[index];
            int b = Modulus[a % hm];
			int c = Modulus[b % hm + hm];
			// Example: table length 10 gives hm 5, so c comes from the second half; a=2, b=3, c=4
			// gives r=25.
			float r = (a * b * c) + 1;
            // Continuing: nowValue 5 and nowTerm 7 give 30/(7%30+1)=3.75; 3.75*25=93.75;
            // 93.75%10+1=4.75, cast to 4 for range 1..10.
            return (int)((double)Math.Abs((float)(((double)r + nowValue) / (nowTerm % ((double)r + nowValue) + 1d))) * r % (maxValue - minValue + 1) + minValue);
		}

		public void ResetModulus()
		{
			lock(_random)
			{
				// Refills the existing array in place, so its length is kept.
				_random.NextBytes(Modulus);
				LatestStartTerm = 0;
			}
		}


		public override string ToString()
		{
			return Name;
		}


		public PlanParameter DeepClone()
		{
			PlanParameter result = new PlanParameter(_maxDMSMCount)
			{
				Name = this.Name,
				DMSMCount = this.DMSMCount,
				PlanCycle = this.PlanCycle,
				LatestStartTerm = this.LatestStartTerm,
				AutoExecute = this.AutoExecute
			};
			// The copy starts at the lazy size, so bytes past it from a longer loaded table are
			// dropped; HasInit is not copied.
			for(int i = 0; i < this.Modulus.Length && i < result.Modulus.Length; i++)
				result.Modulus[i] = this.Modulus[i];
			return result;
		}
	}

}
