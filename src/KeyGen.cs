/*
 * Turns a hyphen-separated key into an activation code with one fragment per segment. A key with
 * no hyphen after its first character, or any exception, yields an empty string.
 */
using System;

namespace EasyTVRadio
{
	class KeyGen
	{
		public static string getActivationCode(string strKey)
		{
			string actCode = "";
            try {
    			int counter = 0;
    			int total = 0;
    			char chr;
    			string ch = "";
    			byte val = 0;
    			if (strKey.IndexOf("-") > 0)
    			{
    				char sep = '-';
    				string[] out_strs = strKey.Split(sep);
    				foreach (string part in out_strs)
    				{
    					total = 0;
    					for (counter = 0; counter < part.Length; counter++)
    					{
    						chr = part[counter];
    						val = Convert.ToByte(chr);
    						try
    						{
    							Convert.ToInt32(chr.ToString());
    							ch = Convert.ToString((char)(val%26+65));
    						}
    						catch
    						{
    							total = total + Convert.ToInt32(val);
    							ch = Convert.ToString(total);
    						}
    					}
    					// Only the fragment left by a segment's last character is kept. A digit
    					// becomes a letter, for example '7' (code 55) gives 55 % 26 + 65 = 68,
    					// 'D'. Any other character appends the running sum of non-digit codes.
    					actCode = actCode + ch;
    				}
    			}
            } catch {
            }
            return actCode;
		}
	}
}
