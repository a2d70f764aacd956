/*
 * Holds mutable file-grouping settings with their defaults and derives two answers from them. One
 * is whether any subgrouping is in effect; the other is whether task execution extends to the
 * primary subgroup, where processing files individually overrides the stored flag. A static helper
 * turns a creation-date deviation mode into localized display text.
 */
using System.Collections.Generic;
using System.Linq;

namespace PDFShared.Classes
{
    public class FileGroup
    {
        private List<SecondarySubgroup> _secondarySubgroups = new List<SecondarySubgroup>();
        private bool _primarySubgroupCanContainMultipleFiles = false;
        private int _maxWaitingTimeInSeconds = 20;
        private CreationDateDeviations _creationDateDeviation = CreationDateDeviations.Unlimited;
        private int _maxCreationDateDeviation = 20;
        private bool _processFilesIndividually = false;
        private bool _includeAlreadyKnownFiles = false;
        private bool _extendTaskExecutionToPrimarySubgroup = false;
        private List<RuleInfo> _checkedRuleInfos = new List<RuleInfo>();

        public List<SecondarySubgroup> SecondarySubgroups
        {
            get { return _secondarySubgroups; }
            set { _secondarySubgroups = value; }
        }

        public bool PrimarySubgroupCanContainMultipleFiles
        {
            get { return _primarySubgroupCanContainMultipleFiles; }
            set { _primarySubgroupCanContainMultipleFiles = value; }
        }

        public int MaxWaitingTimeInSeconds
        {
            get { return _maxWaitingTimeInSeconds; }
            set { _maxWaitingTimeInSeconds = value; }
        }

        public CreationDateDeviations CreationDateDeviation
        {
            get { return _creationDateDeviation; }
            set { _creationDateDeviation = value; }
        }

        public int MaxCreationDateDeviation
        {
            get { return _maxCreationDateDeviation; }
            set { _maxCreationDateDeviation = value; }
        }

        public bool ProcessFilesIndividually
        {
            get { return _processFilesIndividually; }
            set { _processFilesIndividually = value; }
        }

        public bool IncludeAlreadyKnownFiles
        {
            get { return _includeAlreadyKnownFiles; }
            set { _includeAlreadyKnownFiles = value; }
        }

        public bool ExtendTaskExecutionToPrimarySubgroup
        {
            get { return _extendTaskExecutionToPrimarySubgroup; }
            set { _extendTaskExecutionToPrimarySubgroup = value; }
        }

        public List<RuleInfo> CheckedRuleInfos
        {
            get { return _checkedRuleInfos; }
            set { _checkedRuleInfos = value; }
        }

        /// <summary>
        /// True when the primary subgroup may hold several files or at least one secondary subgroup
        /// exists. For example, false with an empty list gives false, while false with one
        /// secondary subgroup gives true.
        /// </summary>
        public bool GetHasSubgroups()
        {
            return PrimarySubgroupCanContainMultipleFiles || SecondarySubgroups.Any();
        }

        /// <summary>
        /// ProcessFilesIndividually takes precedence: when it is true this returns false even if
        /// ExtendTaskExecutionToPrimarySubgroup is set. Reading the raw property instead would
        /// bypass that rule.
        /// </summary>
        public bool GetExtendTaskExecutionToPrimarySubgroup()
        {
            if (ProcessFilesIndividually)
            {
                return false;
            }

            return ExtendTaskExecutionToPrimarySubgroup;
        }

        /// <summary>
        /// Known modes map to resource strings. Any other value, such as an integer cast to the
        /// enum outside its two members, yields an empty string.
        /// </summary>
        public static string GetCreationDateDeviationDescription(CreationDateDeviations deviation)
        {
            switch (deviation)
            {
                case CreationDateDeviations.Unlimited:
                    return MyResources.Instance.GetDefaultResourceManager().GetString("FileGroupr_GetCreationDateDeviationDescription_Unlimited");
                case CreationDateDeviations.Limited:
                    return MyResources.Instance.GetDefaultResourceManager().GetString("FileGroupr_GetCreationDateDeviationDescription_Limited");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Member order fixes the underlying values, Unlimited 0 and Limited 1. Unlimited is also
        /// the default for a new group.
        /// </summary>
        public enum CreationDateDeviations
        {
            Unlimited, Limited
        }
    }
}
