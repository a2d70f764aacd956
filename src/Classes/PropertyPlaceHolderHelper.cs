using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace PDFShared.Classes
{
    public static class PropertyPlaceHolderHelper
    {
        /// <summary>
        /// Replaces the place holders in the form of 
        ///     ${PropertyName} 
        ///         with the value of the property
        /// 
        //  e.g. if folder is "c:\LetterIn" then 
        //      Letter ${FolderName}
        //  becomes
        //      Letter LetterIn
        /// 
        /// This also handles more dynamic parameters such as  levels in the filename or directory name e.g. 
        ///     file name is Letter-1089994-StatementPaper-L10P11.pdf
        ///     Letter ${ParentFolderNameOfLevel1}  would give “Letter StatementPaper"
        /// </summary>
        public static string GetWithPlaceHoldersReplaced(string text, PDFInfo pdfInfo, DateTime processedDate )
        {
            var input = text;

            // Order matters: plain ${Name} patterns run first, then the level form, then the
            // optional ":format" form, so a placeholder without a suffix is always taken by the
            // first list.
            List<(PropertyReader.FileProperty PropertyName, string NameRegexPattern)> placeHolderPatternAndPropertyName =
                new List<(PropertyReader.FileProperty PropertyName, string NameRegexPattern)>();

            // can use any simple Property Name (i.e anything except ParentFolderNameOfLevel) as a place holder  ${PropertyName}
            Enum.GetValues(typeof(PropertyReader.FileProperty))
                .Cast<PropertyReader.FileProperty>()
                .ToList()
                .ForEach(p => placeHolderPatternAndPropertyName.Add(
                    ( PropertyName: p, NameRegexPattern: @"\$\{" + p.ToString() + @"\}" )
                    ));

            //handle ParentFolderNameOfLevel
            new List<PropertyReader.FileProperty>()
            {
                // The lazy Level group accepts any text up to the first closing brace, including
                // nothing, so ${ParentFolderNameOfLevel} also matches here and the text after the
                // name is left for PropertyReader to interpret.
                PropertyReader.FileProperty.ParentFolderNameOfLevel
            }.ToList()
                .ForEach(p => placeHolderPatternAndPropertyName.Add(
                    (PropertyName: p, NameRegexPattern: @"\$\{" + p.ToString() + @"(?<Level>.*?)\}" )
                    ));


            // can use any property name as a place holder ${PropertyName}
            Enum.GetValues(typeof(PropertyReader.FileProperty))
                .Cast<PropertyReader.FileProperty>()
                .ToList()
                .ForEach(p => placeHolderPatternAndPropertyName.Add(
                    (PropertyName: p, NameRegexPattern: @"\$\{" + p.ToString() + @"(\:(?<FormatSpecification>.+?))?\}" )
                    ));

            var propertyReader = new PropertyReader(pdfInfo, processedDate);

            foreach (var (PropertyName, NameRegexPattern) in placeHolderPatternAndPropertyName)
            {
                bool tryAgain;
                do
                {
                    tryAgain = false;

                    // The pattern is rebuilt on each pass; all occurrences of the matched text are
                    // replaced at once, and the loop repeats until no match is left, so a value
                    // that itself contains a matching placeholder is expanded again and one that
                    // reproduces it never ends.
                    var regex = new Regex(NameRegexPattern);
                    var matchResult = regex.Match(input);
                    if (matchResult.Success)
                    {
                        // Group 0 is the whole placeholder including ${ and }, so Replace removes
                        // the marker and not just its name.
                        string placeHolder = matchResult.Groups[0].Value;
                        var propValue = propertyReader.GetPropertyValue(PropertyName, matchResult.Groups);

                        input = input.Replace(placeHolder, propValue);

                        tryAgain = true;
                    }

                } while (tryAgain);
            }
            
            return input;
        }
    }
}
