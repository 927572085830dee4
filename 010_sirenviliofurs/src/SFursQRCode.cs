/*
 * Builds the digit string for a QR code from a hex code, a tax number and an invoice time, and
 * ends it with a one-digit checksum.
 */
using System;
using System.Runtime.InteropServices;
using System.Numerics;
using System.Text;

namespace si.renvilio.furs
{
	[Guid("6A43CAF4-3C82-4C32-A610-14E3E10B53EF")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class SFurs_QRCode: _SFurs_QRCode
	{
		// Attributes ----------------------------------------------------
		private string _zoi = string.Empty;
		private string _tax_number = string.Empty;
		private DateTime _invoice_date = DateTime.MinValue;
		// Constructors --------------------------------------------------
		public SFurs_QRCode(): base() { }
		public SFurs_QRCode(string zoi, string tax_number, DateTime invoice_date): base()
		{
			this.zoi = zoi;
			this.tax_number = tax_number;
			this.invoice_date = invoice_date;
		}
		// Properties ----------------------------------------------------
		public string zoi {  get { return _zoi; } set { _zoi = value; } }
		public string tax_number {  get { return _tax_number; } set { _tax_number = value; } }
		public DateTime invoice_date {  get { return _invoice_date; } set { _invoice_date = value; } }
		// Methods -------------------------------------------------------
		public string GetQRCodeText()
		{
			StringBuilder string_builder = new StringBuilder ();
			BigInteger zoi_int;
			// The leading "0" stops BigInteger.Parse from reading a first hex digit of 8 or higher
			// as a sign. For example, "F" alone parses as -1, but "0F" parses as 15.
			zoi_int = BigInteger.Parse ("0" + zoi, System.Globalization.NumberStyles.HexNumber);
			// D39 left-pads the decimal value with zeros to at least 39 digits. Longer values are
			// not cut.
			string_builder.Append (zoi_int.ToString ("D39"));
			string_builder.Append (tax_number);
			string_builder.Append (invoice_date.ToString ("yyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture));
			int c, cs;
			c = 0;
			// od i = 0 do dolžina-1
			foreach (char a in string_builder.ToString ().ToCharArray ())
				c = c + byte.Parse (a.ToString ()); // c = c + a
			// Sum of the digits modulo 10. For example, a sum of 123 appends 3.
			cs = c % 10;
			string_builder.Append (cs);
			return string_builder.ToString ();
		}
	}
}
