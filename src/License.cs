using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// This class is used to manage user licenses.
    /// The user enters a license key issued by the author.
    /// If the license key decrypts to a valid full license,
    /// the license is valid and never expires.  Otherwise an
    /// evaluation key is used, which is valid only while the
    /// key_state.dat file exists and the evaluation period
    /// (at most 31 days) has not passed.  When the evaluation
    /// period has passed, the key_state.dat file is removed and
    /// the user must obtain a license key from the author.
    /// </summary>
    class License
    {
        private const string INDICATOR_FILE_NAME = "key_state.dat";

        private static bool _valid;
        private static bool _licensed;
        private static string _licensedOrEvalDescr;
        private static string _nameOrExpiration;
        private static string _numberLicenses;

        private static byte[] _initVectorBytes =
            System.Text.Encoding.ASCII.GetBytes("IV_PLACEHOLDER16");
        private static byte[] _saltValueBytes =
            System.Text.Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");
        private static PasswordDeriveBytes _password =
            new PasswordDeriveBytes("PASSWORD_PLACEHOLDER", _saltValueBytes, "SHA1", 1);
        /// <summary>
        /// Static initializers run in textual order, so the salt must come before _password and
        /// _password before this line. Sixteen bytes is a key size that both TripleDES and Rijndael
        /// accept, so one key serves both decrypt attempts.
        /// </summary>
        private static byte[] _passwordBytes = _password.GetBytes(16);


        /// <summary>
        /// Updates the class properties for FormText1, FormText2,
        /// NumberOfLicensesText, and IsValid, based on the current
        /// license key in the registry (if it exists).  If not,
        /// this method generates an evaluation license key (with a 31 day
        /// expiration) and stores it in the registry.  During this period,
        /// the key_state.dat file must exist, and the evaluation key must
        /// carry a valid hash.
        /// </summary>
        public static void ValidateLicense()
        {
            // An empty registry key leaves licType empty, which sends it down the evaluation
            // branch.
            string licType = "";
            string licInfo = "";
            string licHash = "";
            string licenseKey = RegistrySettings.LicenseKey;
            _licensed = false;
            DateTime expDate = new DateTime(1900, 1, 1);

            try
            {
                //get type, info, and hash from license key
                if (licenseKey.Length != 0)
                {
                    // Decrypted layout: index 1 is the type, indexes 2-3 are the two-character
                    // hash, and everything from index 4 is the hashed payload. A string shorter
                    // than the substrings taken throws and is caught below as invalid.
                    licInfo = decrypt(licenseKey);
                    licType = licInfo.Substring(1, 1);
                    licHash = licInfo.Substring(2, 2);
                }

                if (licType == "L")
                {
                   // For a full license, index 12 holds the license-count code and index 13 onward
                   // holds the licensee name.
                   _numberLicenses = licInfo.Substring(12, 1);

                   //now validate the license info using hash
                   string key = licInfo.Substring(4);
                   _valid = licHash == hash(key);
                   _licensed = _valid;
                }
                else
                {
                    //validate the evaluation license

                    //check current date
                    if (DateTime.Today.CompareTo(Global.EXPDT) > 0)
                    {
                        _valid = false;
                    }
                    else
                    {
                        FileInfo keyStateFile = new FileInfo(Global.AppPath + "\\key_state.dat");
                        // Without the indicator file the evaluation is invalid even when the key
                        // itself would pass.
                        if (keyStateFile.Exists)
                        {
                            // A generated evaluation key is always 19 characters: "0E" + 2 hash
                            // characters + "2014-07" + an 8-digit yyyymmdd date.
                            if ((licType == "E") && licInfo.Length == 19)
                            {
                                try
                                {
                                    // For a key expiring 2014-08-15 the payload is
                                    // "2014-0720140815", so year, month and day sit at indexes 11,
                                    // 15 and 17.
                                    string strYear = licInfo.Substring(11, 4);
                                    string strMonth = licInfo.Substring(15, 2);
                                    string strDay = licInfo.Substring(17, 2);
                                    expDate = new DateTime(int.Parse(strYear), int.Parse(strMonth), int.Parse(strDay));

                                    //orig. exp. date may have been overridden in the past
                                    if (Global.EXPDT < expDate)
                                    {
                                        expDate = Global.EXPDT;
                                    }

                                }
                                catch
                                {
                                    //eval key invalid
                                    expDate = new DateTime(1900, 1, 1);
                                }

                                //now validate the evaluation license info using hash 
                                // evaluation period started July 2014
                                string datePrefix = "2014-07";
                                string key = licInfo.Substring(4);   
                                if (licInfo.Substring(4,7) == datePrefix && licHash == hash(key))
                                {
                                    if (DateTime.Today <= expDate)
                                    {
                                        _valid = true;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // Once the file is removed, every later run takes the
                                            // no-file branch and stays invalid. A failed delete is
                                            // ignored, and this run is still invalid.
                                            keyStateFile.Delete();
                                        }
                                        catch
                                        {
                                        }

                                        _valid = false;
                                    }
                                }
                                else
                                {
                                    _valid = false;
                                }
                            }
                            else
                            {
                                // The file exists but there is no well-formed evaluation key,
                                // including an empty registry value. A fresh key is issued for 31
                                // days and capped at Global.EXPDT.
                                expDate = DateTime.Today.AddDays(31);

                                //orig. exp. date may have been overridden for demo
                                if (Global.EXPDT < expDate)
                                {
                                    expDate = Global.EXPDT;
                                }

                                RegistrySettings.LicenseKey = CreateEvaluationLicenseKey(expDate);
                                _valid = true;
                            }
                        }
                        else			
                        {
                            _valid = false;
                        }
                    }

                    _licensed = false;
                }
            }

            catch
            {
                _valid = false;
                _licensed = false;
            }

            if (_licensed)
            {
                _licensedOrEvalDescr = "Licensed to:";
                _nameOrExpiration = licInfo.Substring(13);
            }
            else
            {
                if (_valid)
                {
                    _licensedOrEvalDescr = "Evaluation version";
                    // Removing " 0" drops a zero-padded day, for example "August 05" becomes
                    // "August 5".
                    _nameOrExpiration = "Expires " +
                        expDate.ToLongDateString().Replace(" 0", " ");
                }
                else
                {
                    _licensedOrEvalDescr = "";
                    _nameOrExpiration = "Expired evaluation version";
                }
            }
        }

        public static bool IsValid { get { return _valid; } }

        public static bool Licensed { get { return _licensed; } }

        public static string FormText1 { get { return _licensedOrEvalDescr; } }

        public static string FormText2 
        { 
            // Ampersands are doubled because WinForms labels treat a single & as a mnemonic
            // prefix.
            get { return _nameOrExpiration.Replace("&", "&&"); }
        }

        public static string NumberOfLicensesText
        {
            get
            {
                if (_licensed)
                {
                    // U and M are site codes and X shows nothing. Any other character is shown as
                    // the count itself.
                    switch (_numberLicenses)
                    {
                        case "U":
                            return "Licenses:  Unlimited-user 1-site";
                        case "M":
                            return "Licenses:  Unlimited-user multiple-site";
                        case "X":
                            return "";
                        default:
                            return "Licenses:  " + _numberLicenses;
                    }
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// This method opens a Register form.  A specific user registration 
        /// can consist of an expiration date, total number of date-expiring
        /// copies, or no restriction.
        /// </summary>
        /// <returns>True if submit was pressed on the Register form, otherwise
        /// false returned when cancel is pressed.</returns>
        public static bool FormLicenseRequest()
        {
            frmEvalExpiration registerForm = new frmEvalExpiration();
            bool bResult = (registerForm.ShowDialog() == DialogResult.OK);

            try
            {
                // Close and Dispose failures are ignored. The dialog result was already captured.
                registerForm.Close();
                registerForm.Dispose();
            }
            catch
            {
            }

            return bResult;
        }

        /// <summary>
        /// This method resets the key stored in the registry, and if that 
        /// key is valid, determines whether it is a full license
        /// or a generated evaluation key, and reports the result to 
        /// the user.  This method is called from the Register form.
        /// </summary>
        /// <param name="licenseKey">License key (license or evaluation key)</param>
        /// <returns>True if new key is valid, else restore old key and return false</returns>
        public static bool SetLicenseKey(string licenseKey)
        {
            string newLicKey = licenseKey.Trim();

            // Blank input leaves the registry untouched and reports success.
            if (newLicKey.Length != 0)
            {
                string currentLicKey = RegistrySettings.LicenseKey;
                //temporarily set the license key to the registry value
                RegistrySettings.LicenseKey = newLicKey;

                //validate the new license/eval key and get descr of license/eval version
                License.ValidateLicense();
                if (License.IsValid)
                {
                    MessageBox.Show("You have registered this program successfully.  \n\n"
                        + "Thank you!", "Register", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
                else
                {
                    //don't change registry - restore
                    RegistrySettings.LicenseKey = currentLicKey;

                    MessageBox.Show("That is not a valid license key.\nPlease copy"
                        + " and paste the entire string\nof characters in your"
                        + " license key.", "Register", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

                return License.IsValid;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// This method creates an evaluation license key with an explicit
        /// expiration date and the evaluation period prefix (July, 2014),
        /// so that it matches the key checked by ValidateLicense.
        /// </summary>
        /// <param name="expDate"></param>
        private static string CreateEvaluationLicenseKey(DateTime expDate)
        {
            // For example, 2014-08-15 gives 2014*10000 + 8*100 + 15 = 20140815. Years 1000-9999
            // always give 8 digits, which the 19-character check relies on.
            int exp = expDate.Year * 10000 + expDate.Month * 100 + expDate.Day;
            string key = "2014-07" + exp.ToString();
            // The "0E" prefix puts 'E' at index 1 and passes the prefix test in decrypt.
            return encrypt("0E" + hash(key) + key);
        }

        private static string encrypt(string licenseKey)
        {
            TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
            DES.Mode = CipherMode.CBC;
            ICryptoTransform cryptoTransform =
                 DES.CreateEncryptor(_passwordBytes, _initVectorBytes);
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream,
                cryptoTransform, CryptoStreamMode.Write);
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(licenseKey);
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            // FlushFinalBlock writes the padded last block. Without it, the memory stream would
            // lack the final cipher block.
            cryptoStream.FlushFinalBlock();
            byte[] cipherTextBytes = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();
            string cipherText = Convert.ToBase64String(cipherTextBytes);
            return cipherText;
        }


        private static string decrypt(string licenseKey)
        {
            try
            {
                // Decryption using Triple DES

                TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
                DES.Mode = CipherMode.CBC;
                ICryptoTransform cryptoTransform =
                     DES.CreateDecryptor(_passwordBytes, _initVectorBytes);
                string decryptedText1 = tryDecrypt(licenseKey, cryptoTransform);

                // The TripleDES result is accepted only with a known prefix. Otherwise the same
                // key and IV are tried with Rijndael.
                if (decryptedText1.StartsWith("1L") ||
                    decryptedText1.StartsWith("E") ||
                    decryptedText1.StartsWith("0E"))
                {
                    return decryptedText1;
                }
            }
            catch
            {
            }

            try
            {
                // Else try Rijndael decryption

                RijndaelManaged Rijndael = new RijndaelManaged();
                Rijndael.Mode = CipherMode.CBC;
                ICryptoTransform cryptoTransform =
                     Rijndael.CreateDecryptor(_passwordBytes, _initVectorBytes);
                return tryDecrypt(licenseKey, cryptoTransform);
            }
            catch
            {
                // Failure yields an empty string, which ValidateLicense then rejects.
                return "";
            }
        }

        private static string tryDecrypt(string licenseKey, ICryptoTransform decryptor)
        {
            // Malformed Base64 throws here, and decrypt catches it.
            byte[] cipherTextBytes = Convert.FromBase64String(licenseKey);
            MemoryStream memoryStream = new MemoryStream(cipherTextBytes);
            CryptoStream cryptoStream = new CryptoStream(memoryStream,
                decryptor, CryptoStreamMode.Read);
            // Only the first 1000 decrypted bytes are read.
            byte[] plainTextBytes = new byte[1000];
            int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0,
                plainTextBytes.Length);
            memoryStream.Close();
            cryptoStream.Close();

            return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
        }

        private static string hash(string value)
        {
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            // Input is trimmed before hashing, so surrounding whitespace does not change the
            // result.
            byte[] valBytes = Encoding.UTF8.GetBytes(value.Trim());
            byte[] resultBytes = sha1.ComputeHash(valBytes);

            // Only the first two Base64 characters, 12 bits of the digest, are kept, matching the
            // two-character hash field at indexes 2-3.
            return Convert.ToBase64String(resultBytes).Substring(0, 2);
        }
    }
}
