/*
 * Prepares the Tesseract language data used by IronOcr and maps OcrLanguage values to data files
 * and display names. The static constructor copies the bundled language files from the install
 * folder into an OCRData folder under the application data directory. For two product names it
 * also sets the IronOcr install path and licence key and runs one test read.
 * GetAvailableOcrLanguages scans that folder for .traineddata files, matches their base names
 * against the IDs in the language table, and returns enum and display-name pairs.
 * GetPathByOcrLanguage resolves one enum value back to a file path; all members are static and
 * share only the folder paths and the table.
 */
using CsvHelper;
using HtmlAgilityPack;
using IronOcr;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Security.Principal;
using System.Windows.Forms;
using static Decryption.Cryptography;
#pragma warning disable S112 // General or reserved exceptions should never be thrown
#pragma warning disable S1905 // Redundant casts should not be used

namespace PDFShared.Classes
{
	public class OCRLanguageHelper
	{
		/// <summary>
		/// Lists the languages whose data files are present. File base names from the OCR data
		/// folder feed the table filter, so the result changes as files are added to or removed
		/// from that folder.
		/// </summary>
		public static List<(OcrLanguage ocrLanguage, string name)> GetAvailableOcrLanguages()
		{
			return ConvertToOcrLanguageNames(GetOcrLanguagesByNameId().ToArray());
		}

		/// <summary>
		/// Runs once, before the first use of any static member of this class, so any call into the
		/// helper first triggers the copy and, for the matching products, the test read. Every
		/// exception is logged and swallowed, so the class stays usable even if the copy fails.
		/// Later lookups may then find no files.
		/// </summary>
		static OCRLanguageHelper()
		{
			try
			{
				// Picks the tessdata folder matching the process bitness, so a 64-bit process gets
				// the x64 files and a 32-bit process the x86 files.
				var sourceDir = Environment.Is64BitProcess ? Path.Combine(GetInstallPath(), "Assets\\OCR\\x64\\tessdata") : Path.Combine(GetInstallPath(), "Assets\\OCR\\x86\\tessdata");
				var destDir = GetOcrDataPath();

				// Existing files in the destination are overwritten; files already there but
				// absent from the source are left in place.
				CopyDirectory(sourceDir, destDir, true);
				// Creates an empty configs folder beside the copied data. CreateDirectory does
				// nothing if it already exists.
				string configsPath = Path.Combine(destDir, "configs");
				Directory.CreateDirectory(configsPath);

				// Copies everything under Assets\OCR into the same destination. Because the copy
				// is recursive, the x64 and x86 subfolders read above are also copied beneath it.
				var arialUnicodeSourceDir = Path.Combine(GetInstallPath(), "Assets\\OCR");
				destDir = GetOcrDataPath();
				CopyDirectory(arialUnicodeSourceDir, destDir, true);

				// Only these two product names configure IronOcr and run the test read; other
				// hosts get just the file copy.
				if (Application.ProductName == "SynthesisToText" || Application.ProductName == "S2T.exe")
				{
					// Points IronOcr at the OCR data folder just filled, so it must follow the
					// copies above.
					Installation.InstallationPath = GetOcrDataPath();
					// Decrypts the licence key from a hex string with Decryption.Cryptography
					// helpers before any IronTesseract is created.
					License.LicenseKey = GetBytesFromHexString("<ENCRYPTED_LICENSE_KEY_HEX>").DecryptFromByteArray("<LICENSE_KEY_PASSWORD>");
					// EnglishBest is special-cased in GetPathByOcrLanguage to the ArialUnicodeMS
					// data file copied from Assets\OCR.
					string path = GetPathByOcrLanguage(OcrLanguage.EnglishBest);
					var ocrTester = new IronTesseract();
					ocrTester.UseCustomTesseractLanguageFile(path);
					// The using declaration disposes the input when the enclosing block ends.
					using var input = new OcrInput();
					string rotationImage = Path.Combine(GetInstallPath(), "Resources\\Images\\OCRTestcase.png");
					input.LoadImage(rotationImage);
					// Deskews the loaded test image before the read, with 45 passed as the angle
					// argument.
					input.Deskew(45);
					// A failure in this read is logged here, so it does not skip any later step
					// inside the outer try.
					try
					{
						// Runs the engine once over the test image with the licence and language
						// file set above.
						var finalString = ocrTester.Read(input).Text;
					}
					catch (Exception ex)
					{
						ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
					}
				}
			}
			catch (Exception ex)
			{
				// Catches failures in the copies, path lookups and IronOcr setup; a missing source
				// folder lands here as a DirectoryNotFoundException.
				ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
			}
		}

		/// <summary>
		/// Every data file location in this class is built from this folder, so changing it moves
		/// where both the copy writes and the scan reads.
		/// </summary>
		public static string GetOcrDataPath()
		{
			return Path.Combine(AppData.GetAppDataDirectory(), "OCRData");
		}

		/// <summary>
		/// Builds the full path of the data file for one language.
		/// </summary>
		public static string GetPathByOcrLanguage(OcrLanguage ocrLanguage)
		{
			// EnglishBest has no table row, so it is answered before the lookup that would
			// otherwise throw.
			if (ocrLanguage == OcrLanguage.EnglishBest)
			{
				return Path.Combine(GetOcrDataPath(), @"ArialUnicodeMS.traineddata");
			}

			// First takes the earliest matching row and throws InvalidOperationException if the
			// value is not in the table. Malayalam appears twice, so the "mal" row wins over the
			// script row.
			var languageName = GetOcrLanguages().First(x => x.Item1 == ocrLanguage);
			// Joins folder, ID and file name. For example, French gives OCRData path, then "fra",
			// then "OCRData\fra.traineddata".
			return Path.Combine(GetOcrDataPath(), languageName.Item2, languageName.Item3);
		}

		/// <summary>
		/// Copies the files of sourceDir into destinationDir, creating it if needed, and repeats
		/// for each subfolder when recursive is true.
		/// </summary>
		public static void CopyDirectory(string sourceDir, string destinationDir, bool recursive)
		{
			var dir = new DirectoryInfo(sourceDir);

			// A missing source stops the copy before anything is created in the destination.
			if (!dir.Exists)
			{
				throw new DirectoryNotFoundException("Source directory does not exist or could not be found: "
					+ dir.FullName);
			}

			// Subfolders are listed before the destination is created. If the destination lies
			// inside the source, it is then not in this list and is not copied into itself.
			DirectoryInfo[] dirs = dir.GetDirectories();
			Directory.CreateDirectory(destinationDir);

			foreach (FileInfo file in dir.GetFiles())
			{
				string targetFilePath = Path.Combine(destinationDir, file.Name);
				// The true argument overwrites a file of the same name already in the destination.
				file.CopyTo(targetFilePath, true);
			}

			// Without recursion only the top-level files are copied and subfolders are ignored.
			if (recursive)
			{
				foreach (DirectoryInfo subDir in dirs)
				{
					string newDestinationDir = Path.Combine(destinationDir, subDir.Name);
					CopyDirectory(subDir.FullName, newDestinationDir, true);
				}
			}
		}

		/// <summary>
		/// Keeps every table row whose ID is among the found file names. One file can match several
		/// rows: a "jpn" file selects all four Japanese entries.
		/// </summary>
		private static List<(OcrLanguage ocrLanguage, string name)> ConvertToOcrLanguageNames(string[] ocrLanguagesByNameId)
		{
			// ArialUnicodeMS is paired with EnglishBest. Sorting uses the tuple's text form
			// "(EnumName, display name)", so the list is ordered by enum name first.
			return GetOcrLanguages().Where(x => ocrLanguagesByNameId.Contains(x.Item2)).Select(x => (x.Item1, ConvertOcrLanguageToName(x.Item1))).Prepend((OcrLanguage.EnglishBest, "ArialUnicodeMS")).OrderBy(x => x.ToString()).ToList();
		}

		/// <summary>
		/// Returns the base names of the .traineddata files at the top of the OCR data folder, plus
		/// "ArialUnicodeMS", sorted.
		/// </summary>
		private static List<string> GetOcrLanguagesByNameId()
		{
			try
			{
				// Only the folder itself is searched, not its subfolders. Replace strips the
				// extension, so "fra.traineddata" becomes "fra".
				return Directory.GetFiles(GetOcrDataPath(), "*.traineddata").Select(x => Path.GetFileName(x).Replace(".traineddata", string.Empty)).Prepend("ArialUnicodeMS").OrderBy(x => x).ToList();
			}
			catch (Exception ex)
			{
				// Wraps any failure, such as a missing data folder, in a new exception whose
				// message starts with the method name and carries the inner message when there is
				// one.
				throw new Exception("GetOcrLanguagesByNameId" + Environment.NewLine + (ex.InnerException ?? ex).Message);
			}
		}
		/// <summary>
		/// Uses the folder of the executing assembly, so asset paths resolve against where the
		/// assembly file sits, not the working directory.
		/// </summary>
		public static string GetInstallPath()
		{
			return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		}
		/// <summary>
		/// Turns an enum name into a readable label by splitting it at capitals, lowering it and
		/// capitalising the first letter.
		/// </summary>
		private static string ConvertOcrLanguageToName(OcrLanguage ocrLanguage)
		{
			var r = ocrLanguage.ToString();
			// Inserts a space before each capital and trims the leading one.
			// "ChineseSimplifiedBest" becomes "Chinese Simplified Best".
			r = string.Concat(r.Select(x => char.IsUpper(x) ? " " + x.ToString() : x.ToString())).Trim();
			// These replacements run before lowering, so they match the spaced, capitalised form.
			// Lowering then gives "chinese simplified best", and the trailing Trim removes spaces
			// left by the removals.
			r = r.Replace("German T", string.Empty).Replace("German S", "German (Sütterlin)").ToLower().Replace("o c r", "OCR").Trim(); ;
			// Re-capitalises only the first character. "chinese simplified best" comes out as
			// "Chinese simplified best".
			return r.First().ToString().ToUpper() + r.Substring(1);
		}

		/// <summary>
		/// Builds a new list on each call. Each row pairs an enum value with the ID matched against
		/// data file base names and the relative path used by GetPathByOcrLanguage. Several values
		/// share an ID, so one file can stand for more than one entry.
		/// </summary>
		private static List<(OcrLanguage ocrLanguage, string ID, string fileName)> GetOcrLanguages()
		{
			return new List<(OcrLanguage ocrLanguage, string ID, string fileName)>
			{
				(OcrLanguage.ArabicAlphabetBest, "ara", "tessdata_best\\script\\Arabic.traineddata"),
				(OcrLanguage.ArmenianAlphabetBest, "Armenian", "tessdata_best\\script\\Armenian.traineddata"),
				(OcrLanguage.BengaliAlphabetBest, "ben", "tessdata_best\\script\\Bengali.traineddata"),
				(OcrLanguage.CanadianAboriginalAlphabetBest, "Canadian_Aboriginal", "tessdata_best\\script\\Canadian_Aboriginal.traineddata"),
				(OcrLanguage.CherokeeAlphabetBest, "chr", "tessdata_best\\script\\Cherokee.traineddata"),
				(OcrLanguage.CyrillicAlphabetBest, "Cyrillic", "tessdata_best\\script\\Cyrillic.traineddata"),
				(OcrLanguage.DevanagariAlphabetBest, "Devanagari", "tessdata_best\\script\\Devanagari.traineddata"),
				(OcrLanguage.EthiopicAlphabetBest, "Ethiopic", "tessdata_best\\script\\Ethiopic.traineddata"),
				(OcrLanguage.FrakturAlphabetBest, "Fraktur", "tessdata_best\\script\\Fraktur.traineddata"),
				(OcrLanguage.GeorgianAlphabetBest, "kat", "tessdata_best\\script\\Georgian.traineddata"),
				(OcrLanguage.GreekAlphabetBest, "ell", "tessdata_best\\script\\Greek.traineddata"),
				(OcrLanguage.GujaratiAlphabetBest, "guj", "tessdata_best\\script\\Gujarati.traineddata"),
				(OcrLanguage.GurmukhiAlphabetBest, "Gurmukhi", "tessdata_best\\script\\Gurmukhi.traineddata"),
				(OcrLanguage.HebrewAlphabetBest, "heb", "tessdata_best\\script\\Hebrew.traineddata"),
				(OcrLanguage.KannadaAlphabetBest, "kan", "tessdata_best\\script\\Kannada.traineddata"),
				(OcrLanguage.KhmerAlphabetBest, "khm", "tessdata_best\\script\\Khmer.traineddata"),
				(OcrLanguage.LaoAlphabetBest, "lao", "tessdata_best\\script\\Lao.traineddata"),
				(OcrLanguage.LatinAlphabetBest, "Latin", "tessdata_best\\script\\Latin.traineddata"),
				(OcrLanguage.MalayalamAlphabetBest, "Malayalam", "tessdata_best\\script\\Malayalam.traineddata"),
				(OcrLanguage.MyanmarAlphabetBest, "mya", "tessdata_best\\script\\Myanmar.traineddata"),
				(OcrLanguage.OriyaAlphabetBest, "ori", "tessdata_best\\script\\Oriya.traineddata"),
				(OcrLanguage.SinhalaAlphabetBest, "sin", "tessdata_best\\script\\Sinhala.traineddata"),
				(OcrLanguage.SyriacAlphabetBest, "syr", "tessdata_best\\script\\Syriac.traineddata"),
				(OcrLanguage.TamilAlphabetBest, "tam", "tessdata_best\\script\\Tamil.traineddata"),
				(OcrLanguage.TeluguAlphabetBest, "tel", "tessdata_best\\script\\Telugu.traineddata"),
				(OcrLanguage.ThaanaAlphabetBest, "Thaana", "tessdata_best\\script\\Thaana.traineddata"),
				(OcrLanguage.ThaiAlphabetBest, "tha", "tessdata_best\\script\\Thai.traineddata"),
				(OcrLanguage.TibetanAlphabetBest, "bod", "tessdata_best\\script\\Tibetan.traineddata"),
				(OcrLanguage.VietnameseAlphabetBest, "vie", "tessdata_best\\script\\Vietnamese.traineddata"),
				(OcrLanguage.JapaneseAlphabetBest, "jpn", "tessdata_best\\script\\Japanese.traineddata"),
				(OcrLanguage.JapaneseVerticalAlphabetBest, "jpn", "tessdata_best\\script\\Japanese_vert.traineddata"),
				(OcrLanguage.HangulAlphabetBest, "Hangul", "tessdata_best\\script\\Hangul.traineddata"),
				(OcrLanguage.HangulVerticalAlphabetBest, "Hangul", "tessdata_best\\script\\Hangul_vert.traineddata"),
				(OcrLanguage.ChineseSimplifiedAlphabetBest, "Han", "tessdata_best\\script\\HanS.traineddata"),
				(OcrLanguage.ChineseSimplifiedVerticalAlphabetBest, "Han", "tessdata_best\\script\\HanS_vert.traineddata"),
				(OcrLanguage.ChineseTraditionalAlphabetBest, "Han", "tessdata_best\\script\\HanT.traineddata"),
				(OcrLanguage.ChineseTraditionalVerticalAlphabetBest, "Han", "tessdata_best\\script\\HanT_vert.traineddata"),
				(OcrLanguage.Financial, "Financial", "OCRData\\Financial.traineddata"),
				(OcrLanguage.MICR, "OCR", "OCRData\\MICR.traineddata"),
				(OcrLanguage.Afrikaans, "afr", "OCRData\\afr.traineddata"),
				(OcrLanguage.Albanian, "sqi", "OCRData\\sqi.traineddata"),
				(OcrLanguage.Amharic, "amh", "OCRData\\amh.traineddata"),
				(OcrLanguage.AncientGreek, "grc", "OCRData\\grc.traineddata"),
				(OcrLanguage.Arabic, "ara", "OCRData\\ara.traineddata"),
				(OcrLanguage.ArmenianAlphabet, "Armenian", "OCRData\\script\\Armenian.traineddata"),
				(OcrLanguage.Assamese, "asm", "OCRData\\asm.traineddata"),
				(OcrLanguage.Basque, "eus", "OCRData\\eus.traineddata"),
				(OcrLanguage.Belarusian, "bel", "OCRData\\bel.traineddata"),
				(OcrLanguage.Bengali, "ben", "OCRData\\ben.traineddata"),
				(OcrLanguage.Bosnian, "bos", "OCRData\\bos.traineddata"),
				(OcrLanguage.Breton, "bre", "OCRData\\bre.traineddata"),
				(OcrLanguage.Bulgarian, "bul", "OCRData\\bul.traineddata"),
				(OcrLanguage.Catalan, "cat", "OCRData\\cat.traineddata"),
				(OcrLanguage.Cebuano, "ceb", "OCRData\\ceb.traineddata"),
				(OcrLanguage.CherokeeAlphabet, "chr", "OCRData\\script\\Cherokee.traineddata"),
				(OcrLanguage.Corsican, "cos", "OCRData\\cos.traineddata"),
				(OcrLanguage.Croatian, "hrv", "OCRData\\hrv.traineddata"),
				(OcrLanguage.Czech, "ces", "OCRData\\ces.traineddata"),
				(OcrLanguage.Danish, "dan", "OCRData\\dan.traineddata"),
				(OcrLanguage.Dhivehi, "div", "OCRData\\div.traineddata"),
				(OcrLanguage.Dutch, "nld", "OCRData\\nld.traineddata"),
				(OcrLanguage.Dzongkha, "dzo", "OCRData\\dzo.traineddata"),
				(OcrLanguage.Esperanto, "epo", "OCRData\\epo.traineddata"),
				(OcrLanguage.Estonian, "est", "OCRData\\est.traineddata"),
				(OcrLanguage.Faroese, "fao", "OCRData\\fao.traineddata"),
				(OcrLanguage.Filipino, "tgl", "OCRData\\tgl.traineddata"),
				(OcrLanguage.Finnish, "fin", "OCRData\\fin.traineddata"),
				(OcrLanguage.Frankish, "frk", "OCRData\\frk.traineddata"),
				(OcrLanguage.French, "fra", "OCRData\\fra.traineddata"),
				(OcrLanguage.Galician, "glg", "OCRData\\glg.traineddata"),
				(OcrLanguage.GermanBest, "deu", "OCRData\\deu.traineddata"),
				(OcrLanguage.Greek, "ell", "OCRData\\ell.traineddata"),
				(OcrLanguage.Gujarati, "guj", "OCRData\\guj.traineddata"),
				(OcrLanguage.HaitianCreole, "hat", "OCRData\\hat.traineddata"),
				(OcrLanguage.Hebrew, "heb", "OCRData\\heb.traineddata"),
				(OcrLanguage.Hindi, "hin", "OCRData\\hin.traineddata"),
				(OcrLanguage.Hungarian, "hun", "OCRData\\hun.traineddata"),
				(OcrLanguage.Icelandic, "isl", "OCRData\\isl.traineddata"),
				(OcrLanguage.Indonesian, "ind", "OCRData\\ind.traineddata"),
				(OcrLanguage.Inuktitut, "iku", "OCRData\\iku.traineddata"),
				(OcrLanguage.Irish, "gle", "OCRData\\gle.traineddata"),
				(OcrLanguage.Javanese, "jav", "OCRData\\jav.traineddata"),
				(OcrLanguage.Kannada, "kan", "OCRData\\kan.traineddata"),
				(OcrLanguage.Kazakh, "kaz", "OCRData\\kaz.traineddata"),
				(OcrLanguage.Khmer, "khm", "OCRData\\khm.traineddata"),
				(OcrLanguage.Kirghiz, "kir", "OCRData\\kir.traineddata"),
				(OcrLanguage.Lao, "lao", "OCRData\\lao.traineddata"),
				(OcrLanguage.Latin, "lat", "OCRData\\lat.traineddata"),
				(OcrLanguage.Latvian, "lav", "OCRData\\lav.traineddata"),
				(OcrLanguage.Lithuanian, "lit", "OCRData\\lit.traineddata"),
				(OcrLanguage.Luxembourgish, "ltz", "OCRData\\ltz.traineddata"),
				(OcrLanguage.Macedonian, "mkd", "OCRData\\mkd.traineddata"),
				(OcrLanguage.Malayalam, "mal", "OCRData\\mal.traineddata"),
				(OcrLanguage.Malayalam, "Malayalam", "OCRData\\script\\Malayalam.traineddata"),
				(OcrLanguage.Maltese, "mlt", "OCRData\\mlt.traineddata"),
				(OcrLanguage.Maori, "mri", "OCRData\\mri.traineddata"),
				(OcrLanguage.Marathi, "mar", "OCRData\\mar.traineddata"),
				(OcrLanguage.MiddleEnglish, "enm", "OCRData\\enm.traineddata"),
				(OcrLanguage.MiddleFrench, "frm", "OCRData\\frm.traineddata"),
				(OcrLanguage.Mongolian, "mon", "OCRData\\mon.traineddata"),
				(OcrLanguage.Myanmar, "mya", "OCRData\\mya.traineddata"),
				(OcrLanguage.Nepali, "nep", "OCRData\\nep.traineddata"),
				(OcrLanguage.Kurdish, "kur", "OCRData\\kur.traineddata"),
				(OcrLanguage.Norwegian, "nor", "OCRData\\nor.traineddata"),
				(OcrLanguage.Occitan, "oci", "OCRData\\oci.traineddata"),
				(OcrLanguage.Oriya, "ori", "OCRData\\ori.traineddata"),
				(OcrLanguage.Punjabi, "pan", "OCRData\\pan.traineddata"),
				(OcrLanguage.Polish, "pol", "OCRData\\pol.traineddata"),
				(OcrLanguage.Portuguese, "por", "OCRData\\por.traineddata"),
				(OcrLanguage.Pashto, "pus", "OCRData\\pus.traineddata"),
				(OcrLanguage.Quechua, "que", "OCRData\\que.traineddata"),
				(OcrLanguage.Romanian, "ron", "OCRData\\ron.traineddata"),
				(OcrLanguage.Russian, "rus", "OCRData\\rus.traineddata"),
				(OcrLanguage.Sanskrit, "san", "OCRData\\san.traineddata"),
				(OcrLanguage.ScottishGaelic, "gla", "OCRData\\gla.traineddata"),
				(OcrLanguage.Sindhi, "snd", "OCRData\\snd.traineddata"),
				(OcrLanguage.Sinhala, "sin", "OCRData\\sin.traineddata"),
				(OcrLanguage.Slovak, "slk", "OCRData\\slk.traineddata"),
				(OcrLanguage.Slovenian, "slv", "OCRData\\slv.traineddata"),
				(OcrLanguage.Sundanese, "sun", "OCRData\\sun.traineddata"),
				(OcrLanguage.Swahili, "swa", "OCRData\\swa.traineddata"),
				(OcrLanguage.Swedish, "swe", "OCRData\\swe.traineddata"),
				(OcrLanguage.Syriac, "syr", "OCRData\\syr.traineddata"),
				(OcrLanguage.Tajik, "tgk", "OCRData\\tgk.traineddata"),
				(OcrLanguage.Tamil, "tam", "OCRData\\tam.traineddata"),
				(OcrLanguage.Tatar, "tat", "OCRData\\tat.traineddata"),
				(OcrLanguage.Telugu, "tel", "OCRData\\tel.traineddata"),
				(OcrLanguage.Thai, "tha", "OCRData\\tha.traineddata"),
				(OcrLanguage.Tibetan, "bod", "OCRData\\bod.traineddata"),
				(OcrLanguage.Tigrinya, "tir", "OCRData\\tir.traineddata"),
				(OcrLanguage.Tonga, "ton", "OCRData\\ton.traineddata"),
				(OcrLanguage.Turkish, "tur", "OCRData\\tur.traineddata"),
				(OcrLanguage.Ukrainian, "ukr", "OCRData\\ukr.traineddata"),
				(OcrLanguage.Urdu, "urd", "OCRData\\urd.traineddata"),
				(OcrLanguage.Uyghur, "uig", "OCRData\\uig.traineddata"),
				(OcrLanguage.Vietnamese, "vie", "OCRData\\vie.traineddata"),
				(OcrLanguage.Welsh, "cym", "OCRData\\cym.traineddata"),
				(OcrLanguage.WesternFrisian, "frs", "OCRData\\fry.traineddata"),
				(OcrLanguage.Yiddish, "yid", "OCRData\\yid.traineddata"),
				(OcrLanguage.Yoruba, "yor", "OCRData\\yor.traineddata"),
				(OcrLanguage.UzbekBest, "uzb", "tessdata_best\\uzb.traineddata"),
				(OcrLanguage.UzbekCyrillicBest, "uzb", "tessdata_best\\uzb_cyrl.traineddata"),
				(OcrLanguage.SpanishBest, "spa", "tessdata_best\\spa.traineddata"),
				(OcrLanguage.SpanishOldBest, "spa", "tessdata_best\\spa_old.traineddata"),
				(OcrLanguage.SerbianBest, "srp", "tessdata_best\\srp.traineddata"),
				(OcrLanguage.SerbianLatinBest, "srp", "tessdata_best\\srp_latn.traineddata"),
				(OcrLanguage.KoreanBest, "kor", "tessdata_best\\kor.traineddata"),
				(OcrLanguage.KoreanVerticalBest, "kor", "tessdata_best\\kor_vert.traineddata"),
				(OcrLanguage.JapaneseBest, "jpn", "tessdata_best\\jpn.traineddata"),
				(OcrLanguage.JapaneseVerticalBest, "jpn", "tessdata_best\\jpn_vert.traineddata"),
				(OcrLanguage.ItalianBest, "ita", "tessdata_best\\ita.traineddata"),
				(OcrLanguage.ItalianOldBest, "ita", "tessdata_best\\ita_old.traineddata"),
				(OcrLanguage.GeorgianBest, "kat", "tessdata_best\\kat.traineddata"),
				(OcrLanguage.GeorgianOldBest, "kat", "tessdata_best\\kat_old.traineddata"),
				(OcrLanguage.ChineseSimplifiedBest, "chi", "tessdata_best\\chi_sim.traineddata"),
				(OcrLanguage.ChineseSimplifiedVerticalBest, "chi", "tessdata_best\\chi_sim_vert.traineddata"),
				(OcrLanguage.ChineseTraditionalBest, "chi", "tessdata_best\\chi_tra.traineddata"),
				(OcrLanguage.ChineseTraditionalVerticalBest, "chi", "tessdata_best\\chi_tra_vert.traineddata"),
				(OcrLanguage.AzerbaijaniBest, "aze", "tessdata_best\\aze.traineddata"),
				(OcrLanguage.AzerbaijaniCyrillicBest, "aze", "tessdata_best\\aze_cyrl.traineddata"),
				(OcrLanguage.Tagalog, "tgl_custom", "OCRData\\tgl_custom.traineddata"),
			};
		}
	}
}
