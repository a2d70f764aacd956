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
        /// Brings the stored names of the rule infos up to date with the rules they point to by
        /// Id. Infos whose rule no longer exists keep their name.
        /// </summary>
        public void UpdateRuleInfos(List<RuleInfo> ruleInfos)
        {
            foreach (RuleInfo ruleInfo in ruleInfos.Where(r => r != null))
            {
                DataExtractionRule rule = Items.FirstOrDefault(r => r.General.Id == ruleInfo.ID);

                if (rule != null)
                {
                    ruleInfo.Name = rule.General.Name;
                }
            }
        }
    }
}
