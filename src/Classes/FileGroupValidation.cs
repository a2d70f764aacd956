/*
 * Pairs an internal rule and an external rule with an operator that says how they are compared.
 * ValidationRuleInfo identifies a rule by its profile's secondary ID together with the rule's ID
 * and name, and its Equals accepts either key once the profiles agree. Static helpers produce one
 * rule definition per distinct name and localized operator text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PDFShared.Classes
{
    public class FileGroupValidation
    {
        private ComparisonOperators _comparisonOperator;
        private ValidationRuleInfo _internalRuleInfo = new ValidationRuleInfo();
        private ValidationRuleInfo _externalRuleInfo = new ValidationRuleInfo();

        public ValidationRuleInfo InternalRuleInfo
        {
            get { return _internalRuleInfo; }
            set { _internalRuleInfo = value; }
        }

        public ComparisonOperators ComparisonOperator
        {
            get { return _comparisonOperator; }
            set { _comparisonOperator = value; }
        }
        public ValidationRuleInfo ExternalRuleInfo
        {
            get { return _externalRuleInfo; }
            set { _externalRuleInfo = value; }
        }

        /// <summary>
        /// Groups by General.Name and keeps the first rule's General for each name, in source
        /// order. Two rules both named Total give one entry, while rules with different names but
        /// the same ID both remain.
        /// </summary>
        public static List<_Data.DataExtractionRuleGeneral> GetDistinctRules(_Data.DataExtractionRules dataExtractionRules)
        {
            return dataExtractionRules.Items.GroupBy(dje => dje.General.Name)
                                                         .Select(dje => dje.First().General)
                                                         .ToList()
                                                         ;
        }

        public static string GetComparisonOperatorDescription(FileGroupValidation.ComparisonOperators comparisonOperator)
        {
            switch (comparisonOperator)
            {
                case FileGroupValidation.ComparisonOperators.Equals:

                    return MyResources.Instance.GetDefaultResourceManager().GetString("FileGroupValidation_GetComparisonOperatorDescription_Equals");

                case FileGroupValidation.ComparisonOperators.Contains:

                    return MyResources.Instance.GetDefaultResourceManager().GetString("FileGroupValidation_GetComparisonOperatorDescription_Contains");

                default:

                    return string.Empty;

            }
        }

        public class ValidationRuleInfo : IEquatable<ValidationRuleInfo>
        {
            /// <summary>
            /// An Id of -1 and an empty name are what the parameterless constructor leaves in
            /// place.
            /// </summary>
            private int _id = -1;
            private string _name = string.Empty;
            private Guid _secondaryProfileId = Guid.Empty;

            public ValidationRuleInfo()
            {
            }

            /// <summary>
            /// Copies the rule's ID and name and takes the profile's SecondaryId as the owning key.
            /// </summary>
            public ValidationRuleInfo(Profile profile, _Data.DataExtractionRuleGeneral r)
            {
                Id = r.Id;
                Name = r.Name;
                SecondaryProfileId = profile.General.SecondaryId;
            }

            public int Id
            {
                get { return _id; }
                set { _id = value; }
            }

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public Guid SecondaryProfileId
            {
                get { return _secondaryProfileId; }
                set { _secondaryProfileId = value; }
            }

            /// <summary>
            /// The profile IDs must match, and then either ID or name is enough. For example, {P,
            /// 5, Total} equals both {P, 5, Sum} and {P, 9, Total}, but not {Q, 5, Total}.
            /// </summary>
            public bool Equals(ValidationRuleInfo other)
            {
                return SecondaryProfileId == other.SecondaryProfileId && (other.Id == Id || other.Name == Name);
            }
        }

        public enum ComparisonOperators
        {
            Equals,
            Contains
        }
    }
}
