using System;
using Ini;

namespace EasyTVRadio
{
    class Validate
    {
        private static IniFile ini;
        
        private static int _dleft;
        private static int _errCode;

        /*
		 * @param: indicate it's the first time run this program 
		 * @param: filePath, path of the current working directory
		 * @return : false, run; true stop 
		 */
        public static bool validate_data(string filePath, bool firstRun)
        {
            ini = new IniFile(filePath + "\\" + "settings.ini");
            bool flag = false;                                      //false, run; true, stop
            SymmCrypto des = new SymmCrypto(SymmCrypto.SymmProvEnum.DES);
            string pwd = "CHANGEME";                                //this is key in caryptoString 

            string k;
            
           // Each first run overwrites the stored date, restarting the count from today.
           if (firstRun)                                            // programming run firstly, write current date to register
           {                                                        // caculate encrypted Register:Code string
               k = Convert.ToString(DateTime.Today);
               k = des.Encrypting(k, pwd);
               ini.IniWriteValue("Register", "Code", k);
           }

           string str = ini.IniReadValue("Register", "Code");

           DateTime fromDateTime = DateTime.Today;
           try                                                       // decrypto digits in regist connected data
           {
               str = des.Decrypting(str, pwd);
               fromDateTime = DateTime.Parse(str);                  // exchange to DateTime structure and get date

           }
           catch
           {
               // An unreadable, missing or altered Code value stops the program with code 1.
               _errCode = 1;
               flag = true;
           }

           if (flag == false)
           {
               DateTime toDateTime = DateTime.Today;
               // _dleft holds days elapsed since the stored date, e.g. stored 10 days ago gives
               // 10; runs continue through day 15 and stop from day 16.
               _dleft = (toDateTime - fromDateTime).Days;
               if (_dleft > 15)                                    
               {
                   flag = true;
               }
               else if (_dleft < 0)
               {
                   // A stored date later than today, such as after the clock is set back, stops
                   // the program with code 2.
                   _errCode = 2;
                   flag = true;
               }
           }
            
            return flag;
        }

        public static int getDLeft
        {
            get
            {
                return _dleft;
            }
        }

        public static int getErrCode
        {
            get
            {
                return _errCode;
            }
        }
    }
}
