using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DegreePlanner
{
    /// <summary>
    /// Every member is static and the class keeps no state.
    /// </summary>
    internal class Utilities
    {
        //********************************
        // This function changes a date from European format to American format.
        // The Znames files have dates in the format yyyy-mm-dd, and I just
        // flip things around and replace the - with /.
        public static string ChangeDate(string TheDate, bool KeepTime)
        {
            // An empty string comes back empty. Any other input must be at least 10 characters, or
            // 19 with KeepTime, or Substring throws. Null also throws.
            if (TheDate == "")
                return "";
            else
            {
                // "yyyy-mm-dd hh:mm:ss" becomes "mm/dd/yyyy hh:mm:ss". Without KeepTime the time
                // is always written as midnight, whatever the input holds.
                return string.Format("{0}/{1}/{2} {3}",
                    TheDate.Substring(5,  2), TheDate.Substring(8, 2), TheDate.Substring(0, 4),
                    KeepTime ? TheDate.Substring(11, 8) : "00:00:00");
            }
        }


        //********************************
        // This function changes a date from European format to American format.
        // The Znames files have dates in the format yyyy-mm-dd, and I just
        // flip things around and replace the - with /.
        public static string ChangeDate(string TheDate)
        {
            return ChangeDate(TheDate, false);
        }


        //****************************
        public static bool ForceFileDelete(string Filename)
        {
            // A missing file counts as deleted. False comes back only when Delete throws, and that
            // exception is swallowed.
            if (System.IO.File.Exists(Filename))
            {
                try
                {
                    System.IO.File.Delete(Filename);
                }
                catch (Exception)
                {

                    return false;
                }
            }
            return true;
        }


        //***************************
        // Format takes 2 values, the real value and the format mask to use, which looks and works much like
        // the old visual basic format function - ie, for 4 digits preceded by 0's it looks like 0000

        public static string Format(string Value, string Mask)
        {
            return Format(Convert.ToDouble(Value), Mask);
        }


        /// <summary>
        /// Digits before '.' in the mask set the minimum width of the whole part. Digits after it
        /// set the number of decimals. Format(3.14159, "00.00") gives "03.14", and Format(2.567,
        /// "0.00") rounds up to "2.57".
        /// </summary>
        public static string Format(double Value, string Mask)
        {
            int MaskLength = 0;
            int StringLength = 0;

            // The splitting below looks for '.', so it relies on the current culture writing the
            // decimal point as '.'.
            string ValueString = Convert.ToString(Value);

            // The check is > 0, so a mask that starts with '.' takes the whole-number branch
            // below.
            if (Mask.IndexOf('.') > 0)
            {
                string After = "";
                string BeforeDP;
                string AfterDP = "";
                MaskLength = Mask.IndexOf('.');

                // A whole number such as 5 is written with no '.', so it takes the else branch.
                if (ValueString.IndexOf('.') > 0)
                {
                    After = ValueString.Substring(ValueString.IndexOf('.') + 1);
                    AfterDP = Mask.Substring(Mask.IndexOf('.') + 1);

                    StringLength = ValueString.IndexOf('.');

                    // Here there's too many,
                    if (After.Length > AfterDP.Length)
                    {
                        // Only the first dropped digit decides rounding. One is added to the kept
                        // decimals, and they are left-padded back to the mask's width; when they
                        // were all nines, the carry goes into the whole part, so 2.996 gives 3.00.
                        if (Convert.ToInt32(After.Substring(AfterDP.Length, 1)) >= 5)
                        {
                            After = Convert.ToString(Convert.ToInt32(After.Substring(0, AfterDP.Length)) + 1).PadLeft(AfterDP.Length, '0');
                            if (After.Length > AfterDP.Length)
                            {
                                After = After.Substring(1);
                                ValueString = Convert.ToString(Math.Truncate(Value) + Math.Sign(Value)) + ValueString.Substring(StringLength);
                                StringLength = ValueString.IndexOf('.');
                            }
                        }
                        else
                            After = After.Substring(0, AfterDP.Length);
                    }
                    else if (After.Length < AfterDP.Length)
                    {
                        // Trailing zeros fill the decimals out to the mask, so 1.5 with "0.000"
                        // gives "1.500".
                        for (int I = After.Length + 1; I <= AfterDP.Length; I++)
                            After += "0";
                    }

                    // Zeros are only ever added on the left. A whole part longer than the mask is
                    // never cut.
                    if (MaskLength > StringLength)
                    {
                        for (int I = 1; I <= MaskLength - StringLength; I++)
                            ValueString = "0" + ValueString;
                    }

                    BeforeDP = ValueString.Substring(0, ValueString.IndexOf('.'));

                    return string.Format("{0}.{1}", BeforeDP, After);
                }
                else
                {
                    // Format(7, "00.00") pads "7" to "07" and then adds ".00", giving "07.00".
                    StringLength = ValueString.Length;

                    if (MaskLength > StringLength)
                    {
                        for (int I = 1; I <= MaskLength - StringLength; I++)
                            ValueString = "0" + ValueString;
                    }

                    if (Mask.IndexOf('.') > 0)
                    {
                        // The mask's decimal part is copied literally, whatever characters it
                        // holds.
                        return ValueString + Mask.Substring(Mask.IndexOf('.'));
                    }

                    return ValueString;
                }
            }
            else
            {
                // With no '.' in the mask, only the whole part is padded and any decimals stay as
                // they are. Format(3.5, "000") gives "003.5".
                MaskLength = Mask.Length;

                if (ValueString.IndexOf('.') > 0)
                {
                    StringLength = ValueString.IndexOf('.');
                }
                else
                {
                    StringLength = ValueString.Length;
                }

                if (MaskLength > StringLength)
                {
                    for (int I = 1; I <= MaskLength - StringLength; I++)
                        ValueString = "0" + ValueString;
                }

                return ValueString;
            }
        }

        public static string FormatPhoneNumber(string Number)
        {
            // Only exactly 10 characters are reformatted, and digits are not checked. "0123456789"
            // becomes "(012) 345-6789".
            if (Number.Length != 10)
                return Number;

            string Temp = "(";
            Temp += Number.Substring(0, 3);
            Temp += ") ";
            Temp += Number.Substring(3, 3);
            Temp += "-";
            Temp += Number.Substring(6, 4);
            return Temp;
        }


        //***************************
        // This is used to pop up an input box

        public static string InputBox(string Caption, string Default)
        {
            // Every overload ends up in the five-argument one. The defaults are Normal casing,
            // MaxLength 0 and width 369.
            return InputBox(Caption, Default, CharacterCasing.Normal, 0, 369);
        }

        public static string InputBox(string Caption, string Default, CharacterCasing TheCase)
        {
            return InputBox(Caption, Default, TheCase, 0, 369);
        }

        public static string InputBox(string Caption, string Default, int MaxLength)
        {
            return InputBox(Caption, Default, CharacterCasing.Normal, MaxLength, 369);
        }

        public static string InputBox(string Caption, string Default, CharacterCasing TheCase, int FormWidth)
        {
            return InputBox(Caption, Default, TheCase, 0, FormWidth);
        }

        public static string InputBox(string Caption, string Default, int MaxLength, int FormWidth)
        {
            return InputBox(Caption, Default, CharacterCasing.Normal, MaxLength, FormWidth);
        }

        public static string InputBox(string Caption, string Default, CharacterCasing TheCase, int MaxLength, int FormWidth)
        {
            using (frmInput TheInput = new frmInput(Caption, Default, TheCase, MaxLength, FormWidth))
            {
                // The dialog result is ignored. The caller gets whatever Value holds, and it is
                // read before the form is disposed.
                TheInput.ShowDialog();
                return TheInput.Value;
            }
        }

        //***************************
        // This is used to pop up a specific message box with a text box
        public static void MessageTextBox(string Caption, string Message, string TextBoxValue)
        {
            using (frmMessageTextBox TheMessage = new frmMessageTextBox(Caption, Message, TextBoxValue))
            {
                TheMessage.ShowDialog();
            }
        }

        //***************************
        // Proper casing makes the first letter capital and then any letter after a space or period.
        public static string ProperCase(string Data)
        {
            char[] CharArray = Data.ToCharArray();
            string Temp = "";

            // Null throws, and empty gives "". Only a space or '.' starts a new capital, so "hELLO
            // wORLD.foo" gives "Hello World.Foo".
            for (int I = 0; I <= CharArray.GetUpperBound(0); I++)
            {
                if (I == 0)
                    Temp = CharArray[I].ToString().ToUpper();
                else
                {
                    if (CharArray[I - 1] == ' ' || CharArray[I - 1] == '.')
                        Temp += CharArray[I].ToString().ToUpper();
                    else
                        Temp += CharArray[I].ToString().ToLower();
                }
            }

            return Temp;
        }

        //***************************
        // Generates a random Alpha numeric string
        public static string RandomString(int length)
        {
            char[] legalChars = {'A','B','C','D','E','F','G','H','K','M','N','P','Q','R','S','T',
                                 'U','V','W','X','Y','X','Z','a','b','c','d','e','f','g','h','k',
                                 'm','n','p','q','r','s','t','u','x','y','z','2','3','4','5','6','7','8','9'};

            Random r = new Random();
            StringBuilder sb = new StringBuilder();

            // A zero or negative length gives "". Each character also sleeps 50 ms, so 20
            // characters block the calling thread for about a second.
            for (int i = 0; i < length; i++)
            {
                sb.Append(legalChars[r.Next(0, legalChars.Length)]);
                // We can also include numbers but so as not to confuse people characters 
                // which look similar are omitted like 0 vs O
                Thread.Sleep(50);
            }

            return sb.ToString();
        }

        //***************************
        // Passwords are stored as "salt:hash", a random salt and the PBKDF2 (HMAC-SHA256) hash of the
        // password with it, both in base64, so the member table never holds the password itself.
        public static string HashPassword(string Password)
        {
            byte[] Salt = new byte[16];
            using (RandomNumberGenerator Rng = RandomNumberGenerator.Create())
                Rng.GetBytes(Salt);
            return Convert.ToBase64String(Salt) + ":" + HashPassword(Password, Salt);
        }

        private static string HashPassword(string Password, byte[] Salt)
        {
            using (Rfc2898DeriveBytes Hash = new Rfc2898DeriveBytes(Password, Salt, 10000, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(Hash.GetBytes(32));
        }

        // True when Password hashes, with the stored salt, to the stored hash.
        public static bool CheckPassword(string Password, string Stored)
        {
            string[] Parts = Stored.Split(':');
            return Parts.Length == 2 && HashPassword(Password, Convert.FromBase64String(Parts[0])) == Parts[1];
        }

        //***************************
        // This will return the rightmost x characters of a string. It's just like the VB function
        public static string Right(string Value, int NumChars)
        {
            // If the value is blank or we're trying to return an invalid number of chars we're backed
            if (Value == null || Value == "" || NumChars <= 0)
                return "";

            // Asking for the full length or more returns the value itself, so Right("abc", 5)
            // gives "abc".
            if (NumChars >= Value.Length)
                return Value;
            else
                return Value.Substring(Value.Length - NumChars);
        }

        //******************************
        // SQLBit Simply takes whatever piece of data you send it and returns 0 for false, or 1 for true.
        // anything that's not true for instance the word false returns 0 but non-0 numbers such
        // as -1 (which visual foxpro returns for .T. returns 1
        public static int SqlBit(string Data)
        {
            // If it's numeric and not 0, return 1, otherwise return 0
            if (char.IsNumber(Data, 0) || (Data.Length > 1 && Data[0] == '-' && char.IsNumber(Data, 1)))
            {
                // Only the first digit, after an optional minus sign, chooses this branch. The whole
                // string must then parse as a 16-bit integer, or this throws, as with "1x" or "40000".
                if (Convert.ToInt16(Data) == 0)
                    return 0;
                else
                    return 1;
            }
            else
            {
                // If the word "true" (in upper or lower case) return 1
                if (Data.ToUpper() == "TRUE")
                    return 1;
                else
                    return 0;
            }
        }

        //******************************
        // Formats a string for SQL. Strings must be completely enclosed in quotes and any
        // single quote within the string must be doubled
        public static string SqlStr(DateTime Data)
        {
            // The text follows the current culture's date format.
            return SqlStr(Convert.ToString(Data));
        }

        public static string SqlStr(string Data)
        {
            string TempStr = "";

            // Null becomes '', an empty SQL string.
            if (Data == null)
                return "''";

            TempStr = "'";

            // No quotes? Simply enclose the data as is
            if (Data.IndexOf("'") >= 0)
            {
                for (ushort I = 0; I < Data.Length; I++)
                {
                    if (Data.Substring(I, 1) == "'")
                        TempStr = TempStr + "''";
                    else
                        TempStr = TempStr + Data.Substring(I, 1);
                }
            }
            else
                TempStr += Data;

            // The opening quote shields leading spaces, so only trailing spaces in the data are
            // trimmed. "it's " becomes 'it''s'.
            TempStr = TempStr.Trim() + "'";

            return TempStr;
        }

        //***************************
        // This basically takes a string (even though a blank string is passed in the old PopVal it converted
        // it to 0).
        // It returns it as a real based on Visual Basic versio
        public static double Val(string Data)
        {
            // Null throws here rather than giving 0.
            if (Data == "")
                return 0;

            char[] CharArray = Data.ToCharArray();
            string Temp = "";

            for (int I = 0; I <= CharArray.GetUpperBound(0); I++)
            {
                // Digits, '-' and '.' are kept from anywhere in the string. Other characters are
                // skipped unless one comes first, so "12a3" gives 123 and "$5" gives 0.
                if (CharArray[I] == '-' || CharArray[I] == '.' || (CharArray[I] >= '0' && CharArray[I] <= '9'))
                    Temp += CharArray[I].ToString();
                else
                {
                    if (I == 0)
                        return 0;
                }
            }

            // This throws FormatException when the kept characters are not a number, such as
            // "1.2.3".
            return Convert.ToDouble(Temp);
        }

        //******************************
        // My debug break
        [Conditional("DEBUG")]
        public static void DebugBreak()
        {
            // Break here if there is a debugger attached
            if (Debugger.IsAttached)
                Debugger.Break();
        }
    }
}
