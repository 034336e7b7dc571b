/*
 * Static helpers for the UI and storage code. They supply fixed relative folder names for patient
 * photos, consultation photos, templates and patient files, and build file names from a patient
 * id, today's date and a random number. They also produce random strings, load an image from bytes
 * through a temporary file, list themes and Spanish-speaking locales, and cover picture-extension,
 * sex-code, age and default-date checks. The class has no instance state; the only shared state is
 * the lazily created Random used for random characters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CV.Core.Models;
using CV.Data.Extensions;

namespace CV.Data
{
    public class Functions
    {
        /// <summary>
        /// Created on first use through RandomGen and reused, so all characters of one
        /// GetRandomString call come from a single sequence.
        /// </summary>
        private static Random _randomGen;
        public static int UpdateSoftwareCacheIntervalDays { get { return 14; }  }
        public static string ConstFotoFolder { get; private set; }
        public static string ConstFotografiaFolder { get; private set; }
        public static string ConstTemplates { get; private set; }
        public static string ConstUserFileFolder { get; private set; }
        public static string ConstFileNameFotoNotFound => "Foto_NotFound.jpg";
        public static string DefaultDate { get; private set; }

       /// <summary>
       /// Runs once before first use. Each folder value is relative and ends with a backslash, so
       /// it can sit between an application path and a file name. DefaultDate is midnight on the
       /// first day of 1900, a date IsDefaultDate also treats as default.
       /// </summary>
       static Functions()
       {
           DefaultDate = "01/01/1900 12:00:00 AM";
           ConstTemplates = "Templates\\";
           ConstFotografiaFolder = "Fotos\\Consultas\\";
           ConstFotoFolder = "Fotos\\Pacientes\\";
           ConstUserFileFolder = "Archivos\\Pacientes\\";
       }

        

        private static Random RandomGen => _randomGen ?? (_randomGen = new Random());


    /// <summary>
    /// Null becomes empty. Quotes are removed, then double hyphens are removed in pairs, so
    /// "O'Brien" gives "OBrien" and "a---b" gives "a-b".
    /// </summary>
    public static string RemoveSpecialCharacters(string theString)
    {
        if (theString == null)
        {
            return string.Empty;
        }

        //Podria causar problemas al guardar en la base de datos
        theString = theString.Replace("'", "");
        theString = theString.Replace("--", "");
        return theString;
    }

    /// <summary>
    /// The seed is milliseconds squared times seconds, plus the hour. At 12:00:05.200 it is
    /// 200*5*200+12 = 200012. The largest value, 999*59*999+23, stays within int range.
    /// </summary>
    private static int RandomNumberGenerateSeed()
        {
            DateTime now = DateTime.Now;
            int millisecond = now.Millisecond;
            int second = now.Second;
            int millisecond1 = now.Millisecond;
            int hour = now.Hour;
            return millisecond * second * millisecond1 + hour;
        }

        /// <summary>
        /// Uses the shared Random from RandomGen. Random.Next excludes maxValue, so
        /// (10000, 99999) returns 10000 to 99998.
        /// </summary>
        public static int RandomNumber(int minValue, int maxValue)
        {
            return RandomGen.Next(minValue, maxValue);
        }

        /// <summary>
        /// Appends one character at a time; a length of zero or less returns an empty string.
        /// </summary>
        public static string GetRandomString(int length, bool includeSpecialCharacters, bool includeNumbers)
        {
            string empty = string.Empty;
            for (int i = 1; i <= length; i++)
            {
                char randomChar = GetRandomChar(includeSpecialCharacters, includeNumbers);
                empty = string.Concat(empty, randomChar.ToString());
            }

            return empty;
        }

        /// <summary>
        /// Picks a code point from the ASCII range, with an exclusive upper bound of 122, so 121
        /// ('y') is the highest value. With both flags set, any value from 33 to 121 is accepted.
        /// Numbers only redraws 58 to 64, leaving digits, letters and 91 to 96. Special characters
        /// only redraws the digits 48 to 57. With neither flag set, draws from 65 to 121 and
        /// redraws 91 to 96, leaving letters only. Starting flag as true forces at least one draw
        /// in each loop.
        /// </summary>
        private static char GetRandomChar(bool includeSpecialCharacters, bool includeNumbers)
        {
            bool flag = true;
            int num = 0;
            if (includeNumbers & includeSpecialCharacters)
            {
                num = RandomGen.Next(33, 122);
            }
            else if (includeNumbers)
            {
                while (flag)
                {
                    num = RandomGen.Next(48, 122);
                    flag = (num < 58 || num > 64 ? false : true);
                }
            }
            else if (includeSpecialCharacters)
            {
                while (flag)
                {
                    num = RandomGen.Next(33, 122);
                    flag = (num < 48 || num > 57 ? false : true);
                }
            }
            else
            {
                while (flag)
                {
                    num = RandomGen.Next(65, 122);
                    flag = (num < 91 || num > 96 ? false : true);
                }
            }

            // For these ASCII values ConvertFromUtf32 returns a one-character string, which
            // Convert.ToChar turns into that char.
            return Convert.ToChar(char.ConvertFromUtf32(num));
        }

        /// <summary>
        /// The extension is expected without a dot, because the format inserts one.
        /// </summary>
        private static string RandomFileName(string fileExtension)
        {
            return string.Format("{0}.{1}", Guid.NewGuid(), fileExtension);
        }

        /// <summary>
        /// The result is the patient id, today's short date with slashes removed, and a five-digit
        /// random number, joined by underscores, with the extension appended as given (dot
        /// included), for example "42_ddMMyyyy_12345.jpg". The short date follows the current
        /// culture, so separators other than "/" remain.
        /// </summary>
        public static string FotoGenerateFileName(int pacienteId, string fileExtension)
        {
            return string.Concat(Convert.ToString(pacienteId) + "_", DateTime.Today.ToShortDateString().Replace("/", ""), "_", RandomNumber(10000, 99999).ToString(), fileExtension);
        }

        /// <summary>
        /// Uses the same id, date and random prefix as FotoGenerateFileName and keeps the original
        /// name, including its extension, after the third underscore.
        /// </summary>
        public static string UserFileGenerateFileName(int pacienteId, string originalName)
        {
            return
                $"{pacienteId}_{DateTime.Today.ToShortDateString().Replace("/", "")}_{RandomNumber(10000, 99999)}_{originalName}";
        }

        /// <summary>
        /// Writes the bytes to a new .jpg in the Temp folder under the application path chosen by
        /// the stored work mode, creating the folder when needed, then decodes the image from the
        /// same stream. Any failure, such as a null blob, an existing file (FileMode.CreateNew) or
        /// undecodable data, returns null. The stream is not disposed here; the returned image
        /// reads from it.
        /// </summary>
        public static System.Drawing.Image ConvertByteToImage(byte[] blob)
        {
            var guid = Guid.NewGuid();
            var id = BitConverter.ToInt32(guid.ToByteArray(), 0);
            // The id comes from the first four bytes of a new GUID; negative ids are flipped so
            // the file name has no minus sign.
            if (id < 0)
            {
                id = id * -1;
            }
            var security = new CvSecurity();

            var pathTempFolder = $"{security.GetApplicationPath()}Temp\\";
            if (!Directory.Exists(pathTempFolder))
            {
                Directory.CreateDirectory(pathTempFolder);
            }

            var path = $"{pathTempFolder}{id}.jpg";
            System.Drawing.Image newImage = null;
            try
            {
                var newFile = File.Open(path, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite);
                newFile.Write(blob, 0, blob.Length);
                newFile.Position = 0;
                newImage = System.Drawing.Image.FromStream(newFile);
            }
            catch
            {
                // ignored
            }

            return newImage;
        }

        /// <summary>
        /// The names are sorted alphabetically before they are returned. The default Theme value,
        /// "Office 2016 Colorful", is not among them.
        /// </summary>
        public static List<string> GetThemeList()
        {
            var result = new List<string>
            {
                "The Asphalt World",
                "Black",
                "Blue",
                "iMaginary",
                "Caramel",
                "Money Twins",
                "McSkin",
                "Seven",
                "Office 2007 Blue",
                "Office 2007 Pink",
                "Office 2007 Black",
                "Office 2007 Green"
            };

            result.Sort();

            return result;
        }

        /// <summary>
        /// Each entry uses the same code for Culture and CultureUi; Name is only the label shown to
        /// the user.
        /// </summary>
        public static List<LocalCulture> GetLocalizationList()
        {
            return new List<LocalCulture>
            {
                new LocalCulture{Culture = "es-MX", CultureUi = "es-MX", Name = "México"},
                new LocalCulture{Culture = "es-AR", CultureUi = "es-AR", Name = "Argentina"},
                new LocalCulture{Culture = "es-CL", CultureUi = "es-CL", Name = "Chile"},
                new LocalCulture{Culture = "es-CO", CultureUi = "es-CO", Name = "Colombia"},
                new LocalCulture{Culture = "es-CR", CultureUi = "es-CR", Name = "Costa Rica"},
                new LocalCulture{Culture = "es-EC", CultureUi = "es-EC", Name = "Ecuador"},
                new LocalCulture{Culture = "es-GT", CultureUi = "es-GT", Name = "Guatemala"},
                new LocalCulture{Culture = "es-HN", CultureUi = "es-HN", Name = "Honduras"},
                new LocalCulture{Culture = "es-PA", CultureUi = "es-PA", Name = "Panama"},
                new LocalCulture{Culture = "es-PY", CultureUi = "es-PY", Name = "Paraguay"},
                new LocalCulture{Culture = "es-PE", CultureUi = "es-PE", Name = "Peru"},
                new LocalCulture{Culture = "es-PR", CultureUi = "es-PR", Name = "Puerto Rico"},
                new LocalCulture{Culture = "es-DO", CultureUi = "es-DO", Name = "Republica Dominicana"},
                new LocalCulture{Culture = "es-VE", CultureUi = "es-VE", Name = "Venezuela"}
            };
        }

        /// <summary>
        /// Expects the leading dot, and the comparison ignores case: ".JPG" is true, "jpg" is
        /// false.
        /// </summary>
        public static bool PictureHasValidFormat(string extension)
        {
            if(string.IsNullOrEmpty(extension)) return false;
            var pictureExtension = extension.ToLower();
            var formats = new List<string> {".jpg", ".png", ".bmp", ".gif"};
            return formats.Contains(pictureExtension);
        }

        /// <summary>
        /// Only the exact upper-case codes "M" and "F" match; "m" or any other value returns an
        /// empty string.
        /// </summary>
        public static string GetSexo(string code)
        {
            string sexo = string.Empty;

            if (string.IsNullOrEmpty(code))
            {
                return sexo;
            }

            switch (code)
            {
                case "M":
                {
                    sexo = "Masculino";
                    break;
                }
                case "F":
                {
                    sexo = "Femenino";
                    break;
                }
                default:
                {
                    sexo = string.Empty;
                    break;
                }
            }

            return sexo;
        }

        public static string AgeGetAge(DateTime? startDate)
        {
            if (startDate == null)
            {
                return string.Empty;
            }

            return AgeGetAge(startDate.Value);
        }

        /// <summary>
        /// Example: born in month 8 of year Y, with today in month 3 of Y+11. Years start at 11 and
        /// drop to 10 because this year's birthday has not come. startDate then moves to the
        /// birthday in Y+10, a different year from today, so months = 12-8+3 = 7. Months fall to 6
        /// if today's day of the month is before the birth day.
        /// </summary>
        public static string AgeGetAge(DateTime startDate)
        {
            DateTime today = DateTime.Now;

            int years = today.Year - startDate.Year;

			// Go back to the startDate for the case where the birthday has not happened yet this year.
			if (today < startDate.AddYears(years) && years != 0)
				years--;

			startDate = startDate.AddYears(years);

			//for the case where the birthday already happen during this years; indicates how many month(s) since the last birthday.
            int months;
            if (startDate.Year == today.Year)
            {
                months = +today.Month - startDate.Month;
            }
            else
            {
                months = +12 - startDate.Month + today.Month; 
            }


			//if birthday has not happen during this year
			if (today < startDate.AddMonths(months) && months != 0)
				months--;

			startDate.AddMonths(months);

            // Output looks like "10 años 6 meses ", with a trailing space.
            return $"{years} años {months} meses ";

        }


        /// <summary>
        /// Uses the same year calculation as AgeGetAge but returns only the whole years. It returns
        /// -1 when DateHelper.IsDefaultDate accepts the date.
        /// </summary>
        public static int AgeGetAgeYear(DateTime startDate)
        {
            if (DateHelper.IsDefaultDate(startDate)) return -1;
            DateTime today = DateTime.Now;

            int years = today.Year - startDate.Year;

            // Go back to the startDate for the case where the birthday has not happened yet this year.
            if (today < startDate.AddYears(years) && years != 0)
                years--;

            startDate = startDate.AddYears(years);

            //for the case where the birthday already happen during this years; indicates how many month(s) since the last birthday.
            int months;
            if (startDate.Year == today.Year)
            {
                months = +today.Month - startDate.Month;
            }
            else
            {
                months = +12 - startDate.Month + today.Month;
            }


            //if birthday has not happen during this year
            if (today < startDate.AddMonths(months) && months != 0)
                months--;

            startDate.AddMonths(months);

            return years;

        }

        /// <summary>
        /// The literal strings are parsed with the current culture. When a parse throws, the short
        /// date string is compared instead. The year check at the end makes any moment in year 1 or
        /// year 1900 count as default, not only the first midnight.
        /// </summary>
        public static bool IsDefaultDate(DateTime date)
        {
            try
            {
                if (date.CompareTo(DateTime.Parse("01/01/0001 12:00:00 a.m.")) == 0) return true;
            }
            catch
            {
                if (date.ToShortDateString()== "01/01/0001") return true;
            }
            try
            {
                if (date.CompareTo(DateTime.Parse("01/01/1900 12:00:00 AM"))==0) return true;
            }
            catch
            {
                if (date.ToShortDateString() == "01/01/1900") return true;
            }
            if (date.Year == 1 || date.Year==1900) return true;
            return false;
        }
    }
}
