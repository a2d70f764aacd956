/*
 * Holds the outcome of processing one PDF item: four failure flags, an error message, the profile
 * that was used, and one list of TaskData records per task kind. AddTaskData sorts incoming
 * records into these lists by their runtime type. GetTaskDataListJoined flattens the lists back in
 * a fixed order, and the overall-status, error and storage-path queries all read that order.
 * GetProcessStatus reduces the flags and task statuses to one status by precedence. The
 * Get...Caption and Get...Values methods build matching pairs of multi-line texts, a caption
 * column and a value column, and every one passes its result through ReplaceWhiteSpace.
 */
using System;
using PDFGlobal;
using PDFCommunication.Global;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.IO;
namespace PDFShared.Classes
{
	public class ProcessedItem
	{
		/// <summary>
		/// Only Retry changes behaviour in this class. It decides whether Error or Retry
		/// notification entries appear in the status texts. A new item starts as Regular, the first
		/// member.
		/// </summary>
		public enum ItemProcessType
		{
			Regular,
			Retry,
			Subsequent
		}
		/// <summary>
		/// ShortenValue only acts on Short, cutting values longer than 40 characters. Long leaves
		/// every value whole.
		/// </summary>
		public enum DataFormats
		{
			Short,
			Long
		}
		/// <summary>
		/// Each instance gets a fresh Guid at construction unless the Id setter replaces it.
		/// </summary>
		private Guid id = Guid.NewGuid();
		private ItemProcessType processType;
		/// <summary>
		/// Same value as the initial profileId, so an item whose profile was never set still equals
		/// this constant.
		/// </summary>
		public const int cDefaultProfileId = -1;
		private int pdfInfoId = -1;
		/// <summary>
		/// Taken from the local clock when the object is built; GetProfileValues prints it with the
		/// caller's culture.
		/// </summary>
		private DateTime processedDate = DateTime.Now;
		private bool readingMetadataFailed;
		private bool readingDocumentTextFailed;
		private bool groupBuildingFailed;
		private bool groupDataExtractionFailed;
		private bool isLastRetry;
		private bool hasNoText;
		private bool isNoMatch;
		/// <summary>
		/// Starts empty rather than null. GetStatusValuesExtended prints it only when one of the
		/// four failure flags is set.
		/// </summary>
		private string errorMsg = string.Empty;
		private int profileId = -1;
		private string profileName;
		/// <summary>
		/// The task lists all start empty. Their setters must not be given null, because
		/// GetTaskDataListJoined passes each list to AddRange, which throws on null.
		/// </summary>
		private List<TaskDataMerge> dataListMerge = new List<TaskDataMerge>();
		private List<TaskDataSplit> dataListSplit = new List<TaskDataSplit>();
		private List<TaskDataSaveAttachments> dataListSaveAttachments = new List<TaskDataSaveAttachments>();
		private List<TaskDataSaveExtract> dataListSaveExtract = new List<TaskDataSaveExtract>();
		private List<TaskDataRename> dataListRename = new List<TaskDataRename>();
		private List<TaskDataPrint> dataListPrint = new List<TaskDataPrint>();
		private List<TaskDataNotify> dataListNotify = new List<TaskDataNotify>();
		private List<TaskDataMove> dataListMove = new List<TaskDataMove>();
		private List<TaskDataCopy> dataListCopy = new List<TaskDataCopy>();
		private List<TaskDataOCR> dataListOCR = new List<TaskDataOCR>();
		private List<TaskDataSendEmail> dataListSendEmail = new List<TaskDataSendEmail>();
		private List<TaskDataDelete> dataListDelete = new List<TaskDataDelete>();
		private List<TaskDataChangeFileProtection> dataListChangeFileProtection = new List<TaskDataChangeFileProtection>();
		private List<TaskDataChangePassword> dataListChangePassword = new List<TaskDataChangePassword>();
		private List<TaskDataUseTemplate> dataListUseTemplate = new List<TaskDataUseTemplate>();
		private List<TaskDataFurtherProcess> dataListFurtherProcess = new List<TaskDataFurtherProcess>();
		public Guid Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}
		public int PDFInfoId
		{
			get
			{
				return pdfInfoId;
			}
			set
			{
				pdfInfoId = value;
			}
		}
		public ItemProcessType ProcessType
		{
			get
			{
				return processType;
			}
			set
			{
				processType = value;
			}
		}
		public DateTime ProcessedDate
		{
			get
			{
				return processedDate;
			}
			set
			{
				processedDate = value;
			}
		}
		public bool ReadingMetadataFailed
		{
			get
			{
				return readingMetadataFailed;
			}
			set
			{
				readingMetadataFailed = value;
			}
		}
		public bool ReadingDocumentTextFailed
		{
			get
			{
				return readingDocumentTextFailed;
			}
			set
			{
				readingDocumentTextFailed = value;
			}
		}
		public bool GroupBuildingFailed
		{
			get
			{
				return groupBuildingFailed;
			}
			set
			{
				groupBuildingFailed = value;
			}
		}
		public bool GroupDataExtractionFailed
		{
			get
			{
				return groupDataExtractionFailed;
			}
			set
			{
				groupDataExtractionFailed = value;
			}
		}
		public bool IsLastRetry
		{
			get
			{
				return isLastRetry;
			}
			set
			{
				isLastRetry = value;
			}
		}
		public bool HasNoText
		{
			get
			{
				return hasNoText;
			}
			set
			{
				hasNoText = value;
			}
		}
		public bool IsNoMatch
		{
			get
			{
				return isNoMatch;
			}
			set
			{
				isNoMatch = value;
			}
		}
		public string ErrorMsg
		{
			get
			{
				return errorMsg;
			}
			set
			{
				errorMsg = value;
			}
		}
		public int ProfileId
		{
			get
			{
				return profileId;
			}
			set
			{
				profileId = value;
			}
		}
		public string ProfileName
		{
			get
			{
				return profileName;
			}
			set
			{
				profileName = value;
			}
		}
		public List<TaskDataMerge> DataListMerge
		{
			get
			{
				return dataListMerge;
			}
			set
			{
				dataListMerge = value;
			}
		}
		public List<TaskDataSplit> DataListSplit
		{
			get
			{
				return dataListSplit;
			}
			set
			{
				dataListSplit = value;
			}
		}
		public List<TaskDataSaveAttachments> DataListSaveAttachments
		{
			get
			{
				return dataListSaveAttachments;
			}
			set
			{
				dataListSaveAttachments = value;
			}
		}
		public List<TaskDataSaveExtract> DataListSaveExtract
		{
			get
			{
				return dataListSaveExtract;
			}
			set
			{
				dataListSaveExtract = value;
			}
		}
		public List<TaskDataRename> DataListRename
		{
			get
			{
				return dataListRename;
			}
			set
			{
				dataListRename = value;
			}
		}
		public List<TaskDataPrint> DataListPrint
		{
			get
			{
				return dataListPrint;
			}
			set
			{
				dataListPrint = value;
			}
		}
		public List<TaskDataNotify> DataListNotify
		{
			get
			{
				return dataListNotify;
			}
			set
			{
				dataListNotify = value;
			}
		}
		public List<TaskDataMove> DataListMove
		{
			get
			{
				return dataListMove;
			}
			set
			{
				dataListMove = value;
			}
		}
		public List<TaskDataCopy> DataListCopy
		{
			get
			{
				return dataListCopy;
			}
			set
			{
				dataListCopy = value;
			}
		}
		public List<TaskDataOCR> DataListOCR
		{
			get
			{
				return dataListOCR;
			}
			set
			{
				dataListOCR = value;
			}
		}
		public List<TaskDataSendEmail> DataListSendEmail
		{
			get
			{
				return dataListSendEmail;
			}
			set
			{
				dataListSendEmail = value;
			}
		}
		public List<TaskDataDelete> DataListDelete
		{
			get
			{
				return dataListDelete;
			}
			set
			{
				dataListDelete = value;
			}
		}
		public List<TaskDataChangeFileProtection> DataListChangeFileProtection
		{
			get
			{
				return dataListChangeFileProtection;
			}
			set
			{
				dataListChangeFileProtection = value;
			}
		}
		public List<TaskDataChangePassword> DataListChangePassword
		{
			get
			{
				return dataListChangePassword;
			}
			set
			{
				dataListChangePassword = value;
			}
		}
		public List<TaskDataUseTemplate> DataListUseTemplate
		{
			get
			{
				return dataListUseTemplate;
			}
			set
			{
				dataListUseTemplate = value;
			}
		}
		public List<TaskDataFurtherProcess> DataListFurtherProcess
		{
			get
			{
				return dataListFurtherProcess;
			}
			set
			{
				dataListFurtherProcess = value;
			}
		}
		/// <summary>
		/// Routes a record to the list for its runtime type with a chain of type tests, stopping at
		/// the first match. A null argument fails every test and is ignored. A record whose type
		/// matches no branch is not stored anywhere.
		/// </summary>
		public void AddTaskData(TaskData taskData)
		{
			if (taskData is TaskDataMerge)
			{
				DataListMerge.Add(taskData as TaskDataMerge);
				return;
			}
			if (taskData is TaskDataSplit)
			{
				DataListSplit.Add(taskData as TaskDataSplit);
				return;
			}
			if (taskData is TaskDataSaveAttachments)
			{
				DataListSaveAttachments.Add(taskData as TaskDataSaveAttachments);
				return;
			}
			if (taskData is TaskDataSaveExtract)
			{
				DataListSaveExtract.Add(taskData as TaskDataSaveExtract);
				return;
			}
			if (taskData is TaskDataRename)
			{
				DataListRename.Add(taskData as TaskDataRename);
				return;
			}
			if (taskData is TaskDataPrint)
			{
				DataListPrint.Add(taskData as TaskDataPrint);
				return;
			}
			if (taskData is TaskDataNotify)
			{
				DataListNotify.Add(taskData as TaskDataNotify);
				return;
			}
			if (taskData is TaskDataMove)
			{
				DataListMove.Add(taskData as TaskDataMove);
				return;
			}
			if (taskData is TaskDataCopy)
			{
				DataListCopy.Add(taskData as TaskDataCopy);
				return;
			}
			if (taskData is TaskDataOCR)
			{
				DataListOCR.Add(taskData as TaskDataOCR);
				return;
			}
			if (taskData is TaskDataSendEmail)
			{
				DataListSendEmail.Add(taskData as TaskDataSendEmail);
				return;
			}
			if (taskData is TaskDataDelete)
			{
				DataListDelete.Add(taskData as TaskDataDelete);
				return;
			}
			if (taskData is TaskDataChangeFileProtection)
			{
				DataListChangeFileProtection.Add(taskData as TaskDataChangeFileProtection);
				return;
			}
			if (taskData is TaskDataFurtherProcess)
			{
				DataListFurtherProcess.Add(taskData as TaskDataFurtherProcess);
				return;
			}
			if (taskData is TaskDataUseTemplate)
			{
				DataListUseTemplate.Add(taskData as TaskDataUseTemplate);
			}
		}
		/// <summary>
		/// Concatenates the task lists in a fixed order: merge, split, save attachments, save
		/// extract, rename, print, then notify (only when includingNotifications is true), then
		/// move, copy, OCR, send email, delete, change file protection, further process and use
		/// template. GetStoragePaths returns destinations in this order. Records are added by
		/// reference, so the list holds the same objects that are stored here.
		/// </summary>
		public List<TaskData> GetTaskDataListJoined(bool includingNotifications = true)
		{
			List<TaskData> list = new List<TaskData>();
			list.AddRange(DataListMerge);
			list.AddRange(DataListSplit);
			list.AddRange(DataListSaveAttachments);
			list.AddRange(DataListSaveExtract);
			list.AddRange(DataListRename);
			list.AddRange(DataListPrint);
			if (includingNotifications)
			{
				list.AddRange(DataListNotify);
			}
			list.AddRange(DataListMove);
			list.AddRange(DataListCopy);
			list.AddRange(DataListOCR);
			list.AddRange(DataListSendEmail);
			list.AddRange(DataListDelete);
			list.AddRange(DataListChangeFileProtection);
			list.AddRange(DataListFurtherProcess);
			list.AddRange(DataListUseTemplate);
			return list;
		}
		/// <summary>
		/// The same joined list without notification records. It is the basis for the main-task
		/// success and error checks.
		/// </summary>
		public List<TaskData> GetMainTaskDataListJoined()
		{
			return GetTaskDataListJoined(false);
		}
		/// <summary>
		/// Replaces each ordinary space with U+00A0, a no-break space, so a display does not wrap
		/// inside a caption or value. Tabs and other whitespace are left as they are. A null
		/// argument throws.
		/// </summary>
		public static string ReplaceWhiteSpace(string text)
		{
			return text.Replace(' ', '\u00A0');
		}
		/// <summary>
		/// Static, so callers can build the caption column without an item. It yields two lines,
		/// profile name then processed date, or only the date line. This line count must stay in
		/// step with GetProfileValues.
		/// </summary>
		public static string GetProfileCaption(bool includeProfileName)
		{
			string withProfileName = "ProfileName".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689) + Environment.NewLine + "ProcessedDate".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689);
			string withoutProfileName = "ProcessedDate".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689);
			return ReplaceWhiteSpace(includeProfileName ? withProfileName : withoutProfileName);
		}
		/// <summary>
		/// Produces the value lines that pair with GetProfileCaption for the same
		/// includeProfileName.
		/// </summary>
		public string GetProfileValues(CultureInfo cultureInfo, bool includeProfileName)
		{
			// A null or empty ProfileName still produces an empty first line, so the date stays on
			// the second line beside its caption.
			string withProfileName = ((!string.IsNullOrEmpty(ProfileName)) ? ProfileName : string.Empty) + Environment.NewLine + ProcessedDate.ToString(cultureInfo);
			string withoutProfileName = ProcessedDate.ToString(cultureInfo);
			return ReplaceWhiteSpace(includeProfileName ? withProfileName : withoutProfileName);
		}
		/// <summary>
		/// Two lines, creation date then modification date, in the same order that GetDateValues
		/// writes.
		/// </summary>
		public static string GetDateCaption()
		{
			return ReplaceWhiteSpace("MetadataCreationDate".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689) + Environment.NewLine + "MetadataModificationDate".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
		}
		/// <summary>
		/// pdfInfo and its Metadata must be non-null. The creation date is printed through the
		/// culture's default date and time format with no placeholder check.
		/// </summary>
		public string GetDateValues(PDFInfo pdfInfo, CultureInfo cultureInfo)
		{
			// When the metadata has no modification date, which shows as DateTime.MinValue, a dash
			// is put in its place. The line order is creation date, then modification date, as in
			// GetDateCaption.
			string value = pdfInfo.DateCreated.ToString(cultureInfo) + Environment.NewLine + ((pdfInfo.Metadata.ModificationDate != DateTime.MinValue) ? pdfInfo.Metadata.ModificationDate.ToString(cultureInfo) : PDFKeys.cDashCharacter.GetIfContained(599489991)).ToString(cultureInfo);
			return ReplaceWhiteSpace(value);
		}
		/// <summary>
		/// Two caption lines, each label followed by the caption separator key.
		/// </summary>
		public static string GetData1Caption()
		{
			return ReplaceWhiteSpace("MetadataTitle".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689) + Environment.NewLine + "MetadataSubject".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
		}
		/// <summary>
		/// Two lines, file size then attachment names, matching the order in which GetData2Values
		/// writes its values.
		/// </summary>
		public static string GetData2Caption()
		{
			return ReplaceWhiteSpace("FileSize".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689) + Environment.NewLine + "MetadataAttachmentNames".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
		}
		/// <summary>
		/// limitDetails picks a one-line caption; otherwise one caption line is built per status
		/// line that GetStatusValues writes for the same arguments. processType is taken as a
		/// parameter, not from the ProcessType property.
		/// </summary>
		public string GetStatusCaption(bool limitDetails, ItemProcessType processType)
		{
			if (limitDetails)
			{
				return GetStatusCaptionLimited();
			}
			return GetStatusCaptionExtended(processType);
		}
		/// <summary>
		/// Pairs with GetStatusValuesLimited, which also yields a single line.
		/// </summary>
		private string GetStatusCaptionLimited()
		{
			string value = PDFKeys.cDashCharacter.GetIfContained(599490015);
			return ReplaceWhiteSpace(value);
		}
		/// <summary>
		/// Walks the same sources in the same order as GetStatusValuesExtended: flags, no-text,
		/// then change file protection, print, OCR, merge, split, save attachments, save extract,
		/// rename, further process, move, copy, send email, delete, use template, and the
		/// notification filters. This keeps caption line n beside value line n.
		/// </summary>
		private string GetStatusCaptionExtended(ItemProcessType itemProcessType)
		{
			string text = string.Empty;
			// The value side writes a single line for all four failure flags together, so this
			// side writes one line, for the first flag that is set.
			if (GroupBuildingFailed)
			{
				AppendLine("GroupBuildingFailed".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			else if (GroupDataExtractionFailed)
			{
				AppendLine("GroupBuildingFailed".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			else if (ReadingMetadataFailed)
			{
				AppendLine("MetadataReadFailed".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			else if (ReadingDocumentTextFailed)
			{
				AppendLine("ReadTextFailed".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			if (HasNoText)
			{
				AppendLine("NoTextInDocument".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			// Protection and print entries always get their fixed caption, whatever their status.
			foreach (TaskDataChangeFileProtection protection in DataListChangeFileProtection)
			{
				AppendLine("ProtectFileDescription".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			foreach (TaskDataPrint print in DataListPrint)
			{
				AppendLine("PrintDescription".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			foreach (TaskDataOCR ocr in DataListOCR)
			{
				// For the tasks that can refuse to overwrite, a NotOverwritten status swaps the
				// task caption for the NotOverwritten caption. This is decided per entry.
				if (ocr.ProcessStatus == TaskData.TaskProcessStatus.NotOverwritten)
				{
					AppendLine("NotOverwritten".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
				else
				{
					AppendLine("TaskDescriptionOCR".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
			}
			foreach (TaskDataMerge merge in DataListMerge)
			{
				if (merge.ProcessStatus == TaskData.TaskProcessStatus.NotOverwritten)
				{
					AppendLine("NotOverwritten".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
				else
				{
					AppendLine("TaskDescriptionMerge".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
			}
			foreach (TaskDataSplit split in DataListSplit)
			{
				if (split.ProcessStatus == TaskData.TaskProcessStatus.NotOverwritten)
				{
					AppendLine("NotOverwritten".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
				else
				{
					AppendLine("TaskDescriptionSplit".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
			}
			foreach (TaskDataSaveAttachments saveAttachments in DataListSaveAttachments)
			{
				if (saveAttachments.ProcessStatus == TaskData.TaskProcessStatus.NotOverwritten)
				{
					AppendLine("NotOverwritten".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
				else
				{
					AppendLine("ActionSaveAttachments".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
			}
			foreach (TaskDataSaveExtract saveExtract in DataListSaveExtract)
			{
				if (saveExtract.ProcessStatus == TaskData.TaskProcessStatus.NotOverwritten)
				{
					AppendLine("NotOverwritten".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
				else
				{
					AppendLine("ActionSaveExtract".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
			}
			foreach (TaskDataRename rename in DataListRename)
			{
				if (rename.ProcessStatus == TaskData.TaskProcessStatus.NotOverwritten)
				{
					AppendLine("NotOverwritten".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
				else
				{
					AppendLine("TaskCaptionRename".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
			}
			// The caption depends on whether the further-process destination is a file or a
			// folder.
			foreach (TaskDataFurtherProcess furtherProcess in DataListFurtherProcess)
			{
				if (furtherProcess.DestinationIsFile)
				{
					AppendLine("TaskCaptionFurtherProcessPDFFile".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
				else
				{
					AppendLine("TaskCaptionFurtherProcessFolder".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
				}
			}
			foreach (TaskDataMove move in DataListMove)
			{
				AppendLine("TaskDescriptionMove".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			foreach (TaskDataCopy copy in DataListCopy)
			{
				AppendLine("TaskCaptionCopy".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			foreach (TaskDataSendEmail sendEmail in DataListSendEmail)
			{
				AppendLine("TaskCaptionSendMail".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			foreach (TaskDataDelete delete in DataListDelete)
			{
				AppendLine("TaskDescriptionDelete".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			foreach (TaskDataUseTemplate useTemplate in DataListUseTemplate)
			{
				AppendLine("TaskDescriptionUseTemplate".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			// Only entries whose Type is Notify are listed. Each notification kind is filtered
			// separately, so entries of the same kind stay together in list order.
			foreach (TaskDataNotify notify in DataListNotify.Where((TaskDataNotify n) => n.Type == TaskDataNotify.Types.Notify && n.NotificationType == TaskDataNotify.NotificationTypes.Success))
			{
				AppendLine("NotificationSuccess".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			// Error notifications are listed for every run except a Retry run.
			foreach (TaskDataNotify notify in from n in DataListNotify
				where n.Type == TaskDataNotify.Types.Notify && n.NotificationType == TaskDataNotify.NotificationTypes.Error && !(itemProcessType == ItemProcessType.Retry)
				select n)
			{
				AppendLine("NotificationSuccess".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			// Retry notifications are listed only on a Retry run, the reverse of the Error filter
			// above. On any one run at most one of the two kinds appears.
			foreach (TaskDataNotify notify in from n in DataListNotify
				where n.Type == TaskDataNotify.Types.Notify && n.NotificationType == TaskDataNotify.NotificationTypes.Retry && itemProcessType == ItemProcessType.Retry
				select n)
			{
				AppendLine("NotificationSuccess".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			foreach (TaskDataNotify notify in DataListNotify.Where((TaskDataNotify n) => n.Type == TaskDataNotify.Types.Notify && n.NotificationType == TaskDataNotify.NotificationTypes.NoMatch))
			{
				AppendLine("NotificationSuccess".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			foreach (TaskDataNotify notify in from n in DataListNotify
				where n.Type == TaskDataNotify.Types.Notify && n.NotificationType == TaskDataNotify.NotificationTypes.NoText
				select n)
			{
				AppendLine("NotificationNoText".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599466689));
			}
			return ReplaceWhiteSpace(text);
			// Local function that captures text. The first line goes in without a leading newline.
			// Later lines are joined with Environment.NewLine, so the result never starts or ends
			// with a line break.
			void AppendLine(string value)
			{
				if (string.IsNullOrEmpty(text))
				{
					text += value;
				}
				else
				{
					text = text + Environment.NewLine + value;
				}
			}
		}
		/// <summary>
		/// limitDetails gives a single overall status line. Otherwise one line is built per flag
		/// group, task entry and matching notification. errorMessagesAsOneliner keeps each task's
		/// error text on its own line.
		/// </summary>
		public string GetStatusValues(PDFInfo pdfInfo, bool limitDetails, bool errorMessagesAsOneliner, ItemProcessType processType)
		{
			if (limitDetails)
			{
				return GetStatusValuesLimited();
			}
			return GetStatusValuesExtended(pdfInfo, errorMessagesAsOneliner, processType);
		}
		/// <summary>
		/// Shows the combined result of GetProcessStatus, so notification failures count here as
		/// well.
		/// </summary>
		private string GetStatusValuesLimited()
		{
			return ReplaceWhiteSpace(TaskData.GetProcessStatusText(GetProcessStatus()));
		}
		/// <summary>
		/// The order of sections here must match GetStatusCaptionExtended line for line, or
		/// captions and values drift apart.
		/// </summary>
		private string GetStatusValuesExtended(PDFInfo pdfInfo, bool errorMessagesAsOneliner, ItemProcessType itemProcessType)
		{
			bool oneliner = errorMessagesAsOneliner;
			string text = string.Empty;
			// Any of the four failure flags adds one line holding ErrorMsg, which may be empty.
			if (GroupBuildingFailed || GroupDataExtractionFailed || ReadingMetadataFailed || ReadingDocumentTextFailed)
			{
				// Null and empty ErrorMsg both become an empty string.
				string errorText = (string.IsNullOrEmpty(ErrorMsg) ? string.Empty : (ErrorMsg ?? ""));
				if (string.IsNullOrEmpty(text))
				{
					text += errorText;
				}
				else
				{
					text = text + Environment.NewLine + errorText;
				}
			}
			// The no-text line is the PDFTransTerm text itself. The caption column carries the
			// label for it.
			if (HasNoText)
			{
				if (string.IsNullOrEmpty(text))
				{
					text += "NoTextInDocument".PDFTransTerm();
				}
				else
				{
					text = text + Environment.NewLine + "NoTextInDocument".PDFTransTerm();
				}
			}
			// Each task adds one line through AppendTaskLine: a task-specific value, then the
			// task's formatted error text.
			foreach (TaskDataChangeFileProtection protection in DataListChangeFileProtection)
			{
				AppendTaskLine(protection.GetDescriptionOfAdjustments(), protection);
			}
			foreach (TaskDataPrint print in DataListPrint)
			{
				AppendTaskLine(print.PrinterName ?? "", print);
			}
			foreach (TaskDataOCR ocr in DataListOCR)
			{
				AppendTaskLine(ocr.Destination, ocr);
			}
			foreach (TaskDataMerge merge in DataListMerge)
			{
				AppendTaskLine(merge.Destination, merge);
			}
			foreach (TaskDataSplit split in DataListSplit)
			{
				AppendTaskLine(split.Destination, split);
			}
			foreach (TaskDataSaveAttachments saveAttachments in DataListSaveAttachments)
			{
				AppendTaskLine(saveAttachments.Destination, saveAttachments);
			}
			foreach (TaskDataSaveExtract saveExtract in DataListSaveExtract)
			{
				AppendTaskLine(saveExtract.Destination, saveExtract);
			}
			foreach (TaskDataRename rename in DataListRename)
			{
				AppendTaskLine(rename.NewName, rename);
			}
			foreach (TaskDataFurtherProcess furtherProcess in DataListFurtherProcess)
			{
				AppendTaskLine(furtherProcess.Destination, furtherProcess);
			}
			foreach (TaskDataMove move in DataListMove)
			{
				// When a move has additional file names, the suffix is an opening bracket, a
				// label, a separator, the names joined with the comma key, and a closing bracket.
				// With no names the suffix is empty and only the destination shows.
				string additionalFiles = (move.AdditionalFileNames.Any() ? (PDFKeys.cOpeningBracket.GetIfContained(599467943) + "MoveAdditionalFileNames".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599468234) + string.Join(PDFKeys.cComma.GetIfContained(599467420), move.AdditionalFileNames) + PDFKeys.cClosingBracket.GetIfContained(599466764)) : string.Empty);
				AppendTaskLine(move.Destination + additionalFiles, move);
			}
			foreach (TaskDataCopy copy in DataListCopy)
			{
				string additionalFiles = (copy.AdditionalFileNames.Any() ? (PDFKeys.cOpeningBracket.GetIfContained(599467943) + "MoveAdditionalFileNames".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599468234) + string.Join(PDFKeys.cComma.GetIfContained(599467420), copy.AdditionalFileNames) + PDFKeys.cClosingBracket.GetIfContained(599466764)) : string.Empty);
				AppendTaskLine(copy.Destination + additionalFiles, copy);
			}
			foreach (TaskDataSendEmail sendEmail in DataListSendEmail)
			{
				// Only the file-name part of each attachment path is shown. For example, a path
				// ending in a folder and "report.pdf" shows as "report.pdf".
				List<string> attachmentNames = sendEmail.AdditionalAttachmentFilePaths.Select(Path.GetFileName).ToList();
				string additionalFiles = (attachmentNames.Any() ? (PDFKeys.cOpeningBracket.GetIfContained(599467943) + "MoveAdditionalFileNames".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599468234) + string.Join(PDFKeys.cComma.GetIfContained(599467420), attachmentNames) + PDFKeys.cClosingBracket.GetIfContained(599466764)) : string.Empty);
				// A blank response, or one equal to the marked-as-read key, is dropped. Any other
				// response follows the recipient address directly.
				string response = ((string.IsNullOrWhiteSpace(sendEmail.Response) || sendEmail.Response == PDFKeys.cMarkedAsRead.GetIfContained(599474733)) ? string.Empty : sendEmail.Response);
				AppendTaskLine(sendEmail.RecipientEmailAddress + response + additionalFiles, sendEmail);
			}
			foreach (TaskDataDelete delete in DataListDelete)
			{
				AppendTaskLine("FileDeleted".PDFTransTerm(), delete);
			}
			foreach (TaskDataUseTemplate useTemplate in DataListUseTemplate)
			{
				AppendTaskLine(useTemplate.Destination, useTemplate);
			}
			// A success notification line lists its recipients joined with the comma key.
			foreach (TaskDataNotify notify in DataListNotify.Where((TaskDataNotify n) => n.Type == TaskDataNotify.Types.Notify && n.NotificationType == TaskDataNotify.NotificationTypes.Success))
			{
				AppendTaskLine("NotificationSuccess".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599467413) + string.Join(PDFKeys.cComma.GetIfContained(599467420), notify.Recipients), notify);
			}
			foreach (TaskDataNotify notify in from n in DataListNotify
				where n.Type == TaskDataNotify.Types.Notify && n.NotificationType == TaskDataNotify.NotificationTypes.Error && !(itemProcessType == ItemProcessType.Retry)
				select n)
			{
				AppendTaskLine("Error".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599467413) + string.Join(PDFKeys.cComma.GetIfContained(599467420), notify.Recipients), notify);
			}
			foreach (TaskDataNotify notify in from n in DataListNotify
				where n.Type == TaskDataNotify.Types.Notify && n.NotificationType == TaskDataNotify.NotificationTypes.Retry && itemProcessType == ItemProcessType.Retry
				select n)
			{
				AppendTaskLine("NotificationError".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599467413) + string.Join(PDFKeys.cComma.GetIfContained(599467420), notify.Recipients), notify);
			}
			// The line is labelled with the notification's own ProfileName, or with the
			// UnknownProfileName text when that is null or empty.
			foreach (TaskDataNotify notify in DataListNotify.Where((TaskDataNotify n) => n.Type == TaskDataNotify.Types.Notify && n.NotificationType == TaskDataNotify.NotificationTypes.NoMatch))
			{
				if (!string.IsNullOrEmpty(notify.ProfileName))
				{
					AppendTaskLine(notify.ProfileName + PDFKeys.cCaptionColonSeparator.GetIfContained(599467413) + string.Join(PDFKeys.cComma.GetIfContained(599467420), notify.Recipients), notify);
				}
				else
				{
					AppendTaskLine("UnknownProfileName".PDFTransTerm() + PDFKeys.cCaptionColonSeparator.GetIfContained(599467413) + string.Join(PDFKeys.cComma.GetIfContained(599467420), notify.Recipients), notify);
				}
			}
			// No-text notifications show only their recipients.
			foreach (TaskDataNotify notify in DataListNotify.Where((TaskDataNotify n) => n.Type == TaskDataNotify.Types.Notify && n.NotificationType == TaskDataNotify.NotificationTypes.NoText))
			{
				AppendTaskLine(string.Join(PDFKeys.cComma.GetIfContained(599467420), notify.Recipients), notify);
			}
			return ReplaceWhiteSpace(text);
			// Local function shared by every task line. It appends the task's formatted error text
			// to the value, then adds the result to text the same way AppendLine does in the
			// caption method.
			void AppendTaskLine(string value, TaskData taskData)
			{
				string errorMessage = taskData.GetErrorMessageFormatted();
				if (oneliner)
				{
					// In one-line mode, line breaks in the error text become the comma key and the
					// whitespace key becomes the dash key. This happens before the Error branch
					// below, so that branch also sees the flattened text.
					errorMessage = errorMessage.Replace(Environment.NewLine, PDFKeys.cComma.GetIfContained(599468273)).Replace(PDFKeys.cWhiteSpaceCharacter.GetIfContained(599490044), PDFKeys.cDashCharacter.GetIfContained(599466689));
				}
				value += errorMessage;
				// For a task in Error the value is replaced entirely: the destination or name is
				// dropped. The line becomes a bracket, the upper-cased Error text, a separator,
				// and the error message with leading and trailing '|' and spaces trimmed.
				if (taskData.ProcessStatus == TaskData.TaskProcessStatus.Error)
				{
					value = PDFKeys.cOpeningBracket.GetIfContained(599490038) + "Error".PDFTransTerm().ToUpper() + PDFKeys.cCaptionColonSeparator.GetIfContained(599489998) + errorMessage.Trim('|', ' ');
				}
				if (string.IsNullOrEmpty(text))
				{
					text += value;
				}
				else
				{
					text = text + Environment.NewLine + value;
				}
			}
		}
		/// <summary>
		/// Only Short cuts a value, and only when it is longer than 40 characters. For example, a
		/// 55-character path becomes its first 40 characters plus the period key. A value of
		/// exactly 40 characters, or a null value, is returned unchanged.
		/// </summary>
		private static string ShortenValue(DataFormats format, string value)
		{
			if (format == DataFormats.Short && value != null && value.Length > 40)
			{
				return value.Substring(0, 40) + PDFKeys.cPeriodOrDotOrFullStop.GetIfContained(599474726);
			}
			return value;
		}
		/// <summary>
		/// Two lines: the folder path, then the file name of emailInfo.OriginalPath, each shortened
		/// on its own.
		/// </summary>
		public string GetData1Values(PDFInfo emailInfo, DataFormats format = DataFormats.Short)
		{
			return ReplaceWhiteSpace(ShortenValue(format, emailInfo.OriginalPath.FolderPath) + Environment.NewLine + ShortenValue(format, emailInfo.OriginalPath.FileName));
		}
		public string GetData2Values(PDFInfo pdfInfo, CultureInfo cultureInfo, DataFormats format = DataFormats.Short)
		{
			// Attachment names are joined with the semicolon key. With none, the dash key is shown
			// so the second line is not empty.
			string value = (pdfInfo.Metadata.AttachmentNames.Any() ? string.Join(PDFKeys.cSemicolon.GetIfContained(599468273), pdfInfo.Metadata.AttachmentNames) : PDFKeys.cDashCharacter.GetIfContained(599489991));
			// Bytes are divided by 1024 and rounded with decimal Math.Round, which rounds halves
			// to even. For example, 1536 bytes gives 1.5, shown as 2, while 2560 bytes gives 2.5,
			// shown as 2. Only the attachment line is shortened, never the size.
			return ReplaceWhiteSpace(Math.Round((decimal)pdfInfo.FileSize / 1024m).ToString(PDFKeys.cNumberFormat_EN_CA_X_0_Y.GetIfContained(599474744)) + PDFKeys.cWhiteSpaceCharacter.GetIfContained(599474737) + Environment.NewLine + ShortenValue(format, value));
		}
		/// <summary>
		/// Checks in fixed precedence: Error, NoText, NoMatch, Success, NotOverwritten, and None if
		/// nothing applies. For example, one task in Success and one in Error gives Error. An item
		/// with no tasks and no flags gives None. Notification records are included, so a failed
		/// notification alone makes the item Error.
		/// </summary>
		public TaskData.TaskProcessStatus GetProcessStatus()
		{
			TaskData.TaskProcessStatus result = TaskData.TaskProcessStatus.None;
			List<TaskData> taskDataListJoined = GetTaskDataListJoined();
			// A failure flag counts as Error even when every task succeeded.
			if (GroupBuildingFailed || GroupDataExtractionFailed || ReadingMetadataFailed || ReadingDocumentTextFailed || taskDataListJoined.Any((TaskData t) => t.ProcessStatus == TaskData.TaskProcessStatus.Error))
			{
				result = TaskData.TaskProcessStatus.Error;
			}
			else if (HasNoText)
			{
				result = TaskData.TaskProcessStatus.NoText;
			}
			else if (IsNoMatch)
			{
				result = TaskData.TaskProcessStatus.NoMatch;
			}
			else if (taskDataListJoined.Any((TaskData t) => t.ProcessStatus == TaskData.TaskProcessStatus.Success))
			{
				result = TaskData.TaskProcessStatus.Success;
			}
			else if (taskDataListJoined.Any((TaskData t) => t.ProcessStatus == TaskData.TaskProcessStatus.NotOverwritten))
			{
				result = TaskData.TaskProcessStatus.NotOverwritten;
			}
			return result;
		}
		/// <summary>
		/// Only main tasks count, not notifications. All returns true on an empty list, so an item
		/// with no main tasks reports true. For statuses Success and NotOverwritten, the first test
		/// fails and the second passes. The result is true by default and false when
		/// combineSuccessAndNotOverwritten is false.
		/// </summary>
		public bool GetAllMainTasksHaveSucceeded(bool combineSuccessAndNotOverwritten = true)
		{
			bool result = false;
			List<TaskData> mainTaskDataListJoined = GetMainTaskDataListJoined();
			if (mainTaskDataListJoined.All((TaskData t) => t.ProcessStatus == TaskData.TaskProcessStatus.Success))
			{
				result = true;
			}
			else if (combineSuccessAndNotOverwritten && mainTaskDataListJoined.All((TaskData t) => t.ProcessStatus == TaskData.TaskProcessStatus.Success || t.ProcessStatus == TaskData.TaskProcessStatus.NotOverwritten))
			{
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Unlike GetProcessStatus, this ignores notification records. A notification in Error with
		/// no other failures gives false here, while the overall status is Error.
		/// </summary>
		public bool GetAnyMainTaskHadErrors()
		{
			bool result = false;
			List<TaskData> mainTaskDataListJoined = GetMainTaskDataListJoined();
			if (GroupBuildingFailed || GroupDataExtractionFailed || ReadingMetadataFailed || ReadingDocumentTextFailed || mainTaskDataListJoined.Any((TaskData t) => t.ProcessStatus == TaskData.TaskProcessStatus.Error))
			{
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Returns the IsNoMatch flag as it stands. The HasNoText precedence in GetProcessStatus
		/// does not apply here.
		/// </summary>
		public bool GetIsNoMatch()
		{
			return IsNoMatch;
		}
		/// <summary>
		/// Keeps the records that implement IGetTaskDestination, including notification records if
		/// they do, and returns their destinations in joined-list order. Duplicate destinations are
		/// kept.
		/// </summary>
		public List<string> GetStoragePaths()
		{
			return GetTaskDataListJoined().Where((TaskData t) => t is IGetTaskDestination).Select((TaskData t) => (t as IGetTaskDestination).Destination)
				.ToList();
		}
	}
}
