using System.Collections.Generic;
using System.Linq;

namespace PDFShared.Classes._Data
{
    /// <summary>
    /// The data extraction rules of a profile. Rules that share a name form a group: they are
    /// alternatives for the same value.
    /// </summary>
    public class DataExtractionRules
    {
        public DataExtractionRules()
        {
        }

        public List<DataExtractionRule> Items { get; set; } = new List<DataExtractionRule>();

        /// <summary>
        /// Brings rule infos up to date with the rules: an info takes the Id of the rule with its
        /// name, or, when no rule has that name any more, the name of the rule with its Id.
        /// </summary>
        public void UpdateRuleInfos(List<RuleInfo> ruleInfos)
        {
            foreach (RuleInfo ruleInfo in ruleInfos.Where(r => r != null))
            {
                DataExtractionRule ruleByName = Items.FirstOrDefault(r => r.General.Name == ruleInfo.Name);
                DataExtractionRule ruleById = Items.FirstOrDefault(r => r.General.Id == ruleInfo.ID);

                if (ruleByName != null)
                {
                    ruleInfo.ID = ruleByName.General.Id;
                }
                else if (ruleById != null)
                {
                    ruleInfo.Name = ruleById.General.Name;
                }
            }
        }
    }
}
