using Fennotor.Common.Utils;


/// <summary>
/// MyDictionary, kaldes på samme måde som et sædvanligt dictionary<string, object>, med den acception, at nøglerne lagres og læses som små bogstaver.
/// </summary>
namespace Fennotor.Import.Data.UniV3.Customers
{
	/// <summary>
	/// Keys pass through ToLower, which follows the current culture; a null key throws
	/// NullReferenceException before the base indexer is reached.
	/// </summary>
	internal class HeaderDictionary : ConvenientDictionary<string, object>
	{
		public HeaderDictionary()
		{
			this.AutoAdd = true;
		}

		public override object this[string key]
		{
			get { return base[key.ToLower()]; }
			set { base[key.ToLower()] = value; }
		}
	}

	public class MyDictionary : ConvenientDictionary<string, object>
	{
		public MyDictionary()
		{
			this.AutoAdd = true;
		}

		public override object this[string key]
		{
			get { return base[key.ToLower()]; }
			set { base[key.ToLower()] = value; }
		}
	}
}
