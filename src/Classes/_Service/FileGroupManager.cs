/*
 * Decides whether a primary PDF's file group is complete and, if it is, processes the group. A
 * file group is the primary file plus matching files from each secondary subgroup, found in the
 * folders monitored by other profiles. The static entry point either waits in blocking mode or
 * asks a non-blocking check first; both build one FileGroupManager per matching profile. Each
 * instance snapshots the monitored folders, collects candidate secondary files into
 * _matchesBySecondarySubgroup, and tests every combination of candidates against the configured
 * validations. RegisterFilesForFinalSearch must run before the final and incremental searches,
 * because those searches read the folder registry it fills.
 */
using PDFShared.Classes._Data;
using PDFShared.Classes._Options;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;

namespace PDFShared.Classes._Service
{
	/// <summary>
	/// Holds the group-building state for one primary file under one profile, including the
	/// candidate matches and timing values that the completeness checks read.
	/// </summary>
	public class FileGroupManager
	{
		#region Enums and Types

		/// <summary>
		/// Postponed means a waiting window is still open; the static entry point keeps the
		/// detection start time so a later attempt continues the same window.
		/// </summary>
		public enum GroupingStatus
		{
			Postponed,
			Success,
			Failure
		}

		#endregion

		#region Private Members

		protected Profile					_profile;
		protected PDFInfo					_primaryPDFInfo;
		/// <summary>
		/// One key per configured secondary subgroup, each added in the constructor, so the keys
		/// also define GetSecondarySubgroups. Each value lists the files that passed the
		/// creation-date check, the filter and data extraction. Every entry carries its own
		/// subgroup so that combinations built by Partition still know where each entry came from.
		/// </summary>
		protected Dictionary<
				SecondarySubgroup,
				List<
					(string Path,
					DateTime DateLastModified,
					List<DataExtractionResult> Results,
					SecondarySubgroup SecondarySubgroup)>>
											_matchesBySecondarySubgroup = new ();
		protected PrimarySubgroupManager	_primarySubgroupManager;

		private ProcessData					_processData;
		/// <summary>
		/// Drives only the status text shown through IPCData; the Elapsed handler is attached in
		/// WaitForCompletion.
		/// </summary>
		private System.Timers.Timer			_timer;
		/// <summary>
		/// Counts polling rounds; ShouldWaitLonger keeps waiting until this reaches 2, so at least
		/// one sleep round happens in blocking mode.
		/// </summary>
		private int							_secondsWaiting;
		/// <summary>
		/// Set by StopTimer so that a TimerEvent already running does not enable the timer again.
		/// </summary>
		private bool						_hasTimerElapsed;

		/// <summary>
		/// Stays MinValue until PerformSearchForSecondarySubgroupFile accepts a secondary file;
		/// TryObtainResults does not evaluate the group before that.
		/// </summary>
		private DateTime					_dateTimeLastAddedSecondaryFile = DateTime.MinValue;
		private DateTime					_dateTimeNow = DateTime.UtcNow;
		/// <summary>
		/// Despite the name, this is the start of every waiting window: a subgroup's window ends at
		/// this time plus its MaxWaitingTimeInSeconds. For example, a start of 10:00:00 with a
		/// 30-second wait runs until 10:00:30. Setting it to MinValue makes every window count as
		/// elapsed.
		/// </summary>
		private DateTime					_maxWaitingTimeEndTime = DateTime.UtcNow;
		/// <summary>
		/// Compared against each secondary file's creation time when a subgroup limits the
		/// creation-date deviation.
		/// </summary>
		private DateTime					_primaryFileCreationTime = DateTime.MinValue;

		/// <summary>
		/// For each folder and search-option pair, records every file seen with its last-write
		/// time. Because the timestamp is part of the entry, a file rewritten later counts as a new
		/// entry in SearchForNewFilesInMonitoredFolders.
		/// </summary>
		private Dictionary<
				(string Path, SearchOption SearchOption),
				HashSet<(string Path, DateTime DateLastModified)>>
											_registeredFoldersForFinalSearch = new Dictionary<(string Path, SearchOption SearchOption), HashSet<(string Path, DateTime DateLastModified)>>();
		/// <summary>
		/// Lazy cache of the primary file's extraction results, keyed by rule id;
		/// TryGetCorrespondingDataExtractionResult fills it on first use.
		/// </summary>
		private Dictionary<int, DataExtractionResult>
											_dataExtractionResultsForPrimaryFile = new Dictionary<int, DataExtractionResult>();

		#endregion

		#region Constructor

		public FileGroupManager(Profile
											profile,
											PDFInfo primaryPDFInfo,
											ProcessData processData,
											DateTime startTime)
		{
			_processData = processData;

			_profile = profile;
			_primaryPDFInfo = primaryPDFInfo;

			try
			{
				// If the primary subgroup cannot be set up, the failure is recorded on the
				// processed item and the exception is rethrown, so the caller still sees it.
				_primarySubgroupManager = new PrimarySubgroupManager(profile, primaryPDFInfo, processData, startTime);
			}
			catch (Exception ex)
			{
				if (_processData != null)
				{
					ProcessedItem processedItem = processData.GetExistingOrNewProcessedItem(profile);

					processedItem.GroupDataExtractionFailed = true;
					// Removes the general-error prefix, the file name and a space, which is the
					// same format PerformSearchForSecondarySubgroupFile puts in front of its
					// messages. Only the underlying message is stored. Null messages become empty.
					processedItem.ErrorMsg = (ex.InnerException ?? ex).Message?.Replace(Localizer.ErrorMsg("PP_General") + ":" + Environment.NewLine + Path.GetFileName(_primaryPDFInfo.CurrentPath.GetFullPath()) + " ", string.Empty) ?? string.Empty;
				}

				throw;
			}

			_primaryFileCreationTime = File.GetCreationTimeUtc(primaryPDFInfo.CurrentPath.GetFullPath());
			// The caller's start time opens the waiting windows. MinValue, passed by some static
			// paths, makes every secondary window count as already elapsed.
			_maxWaitingTimeEndTime = startTime;

			// Adding a subgroup twice would make Dictionary.Add throw, so the configured subgroups
			// must be distinct.
			_profile.FileGroup.SecondarySubgroups.ForEach(s => _matchesBySecondarySubgroup.Add(s, new List<(string Path, DateTime DateLastModified, List<DataExtractionResult> Results, SecondarySubgroup SecondarySubgroup)>()));

			// Ticks every 100 ms from construction. Until WaitForCompletion attaches TimerEvent,
			// the ticks have no handler.
			_timer = new System.Timers.Timer() { Interval = 100, Enabled = true };
		}

		#endregion

		#region Properties

		/// <summary>
		/// Refreshed by CheckCancelled; the static methods read it to avoid reporting errors for a
		/// group that was cancelled by shutdown or by the user.
		/// </summary>
		public bool Cancelled { get; set; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns Postponed only for Regular or Retry items whose window is still open. In every
		/// other case the group is settled now, through the blocking path or by reporting an error.
		/// </summary>
		public static GroupingStatus TryApplyProfilesWithAFileGroup
											(ProcessData							processData,
											PDFInfo								pdfInfo,
											out string							errorMsg)
		{
			// In blocking mode the non-blocking pre-check is skipped and the window starts now.
			if (Options.Instance.Processing.BlockingWaitingForFileGroupCompletion)
			{
				return TryApplyProfilesWithAFileGroupBlocking(processData, pdfInfo, DateTime.UtcNow, out errorMsg) ? GroupingStatus.Success : GroupingStatus.Failure;
			}

			// Reuses the start time first recorded for this path, so repeated postponed attempts
			// share one waiting window instead of restarting it.
			DateTime
				startTime = FileGroupDetectionDateManager.Instance.GetStartTime(pdfInfo.CurrentPath.GetFullPath());

			GroupingStatus
				groupingStatus = GroupingStatus.Success;

			switch (GetGroupingStatusNonBlocking(processData, pdfInfo, startTime, out errorMsg, out Profile errorProfile))
			{
				case GroupingStatus.Postponed:
					if (processData.ProcessType == ProcessedItem.ItemProcessType.Regular ||
						processData.ProcessType == ProcessedItem.ItemProcessType.Retry)
					{
						groupingStatus = GroupingStatus.Postponed;
					}
					else
					{
						// Other process types cannot be postponed. A MinValue start makes the
						// secondary windows count as elapsed, so the blocking run decides with the
						// files already present.
						startTime = DateTime.MinValue;
						groupingStatus = TryApplyProfilesWithAFileGroupBlocking(processData, pdfInfo, startTime, out errorMsg) ? GroupingStatus.Success : GroupingStatus.Failure;
					}

					break;

				case GroupingStatus.Success:
					groupingStatus = TryApplyProfilesWithAFileGroupBlocking(processData, pdfInfo, startTime, out errorMsg) ? GroupingStatus.Success : GroupingStatus.Failure;

					break;

				case GroupingStatus.Failure:
					startTime = DateTime.MinValue;

					// A failure without a message only means a time limit ran out; the blocking
					// run with an expired window then settles the group. A failure with a message
					// is reported directly.
					if (!string.IsNullOrEmpty(errorMsg))
					{
						ReportFileGroupError(processData, pdfInfo, errorMsg, errorProfile);
						groupingStatus = GroupingStatus.Failure;
					}
					else
					{
						groupingStatus = TryApplyProfilesWithAFileGroupBlocking(processData, pdfInfo, startTime, out errorMsg) ? GroupingStatus.Success : GroupingStatus.Failure;
					}

					break;
			}

			// The stored start time is kept only while a Regular or Retry item remains postponed,
			// because the next attempt needs it; Subsequent items drop it every time.
			if (processData.ProcessType == ProcessedItem.ItemProcessType.Subsequent ||
				groupingStatus != GroupingStatus.Postponed)
			{
				FileGroupDetectionDateManager.Instance.Remove(pdfInfo.CurrentPath.GetFullPath());
			}

			return groupingStatus;
		}

		/// <summary>
		/// Checks each profile with a file group whose monitored paths include the primary file's
		/// folder, without waiting. The first Postponed or Failure ends the loop and becomes the
		/// result, together with the profile that caused it. It returns Success when no profile
		/// applies.
		/// </summary>
		public static GroupingStatus GetGroupingStatusNonBlocking(ProcessData processData,
											PDFInfo pdfInfo,
											DateTime startTime,
											out string errorMsg,
											out Profile errorProfile)
		{
			var
				groupingStatus = GroupingStatus.Success;

			errorMsg = string.Empty;
			errorProfile = null;

			foreach (Profile profile in processData.GetProfilesWithAFileGroup())
			{
				// Folder paths are compared case-insensitively using the current culture.
				if (processData.ProfilePaths[profile.General.Id].Any(s => s.Equals(pdfInfo.CurrentPath.FolderPath, StringComparison.CurrentCultureIgnoreCase)))
				{
					if (profile.Filter.IsValidFile(pdfInfo, out errorMsg, out _))
					{
						FileGroupManager
							primaryFileGroupManager = new FileGroupManager(profile, pdfInfo, processData, startTime);

						// The check does not wait, so the status timer is stopped at once.
						primaryFileGroupManager.StopTimer();

						GroupingStatus
							groupingStatusForThisProfile = groupingStatus;

						try
						{
							groupingStatusForThisProfile = primaryFileGroupManager.CheckCompletionNonBlocking();
						}
						catch (Exception ex)
						{
							errorMsg = (ex.InnerException ?? ex).Message;
							errorProfile = profile;
							groupingStatus = GroupingStatus.Failure;

							break;
						}

						if (groupingStatusForThisProfile == GroupingStatus.Postponed ||
							groupingStatusForThisProfile == GroupingStatus.Failure)
						{
							groupingStatus = groupingStatusForThisProfile;

							break;
						}
					}
					else if (!string.IsNullOrEmpty(errorMsg))
					{
						errorProfile = profile;
						groupingStatus = GroupingStatus.Failure;

						break;
					}
				}
			}

			return groupingStatus;
		}

		/// <summary>
		/// Builds and processes the group for every applicable profile. Errors are caught and
		/// reported per profile, so one failing profile does not stop the others. The return value
		/// is true only if no profile left an error message; the last non-empty message is
		/// returned.
		/// </summary>
		public static bool TryApplyProfilesWithAFileGroupBlocking
											(ProcessData							processData,
											PDFInfo								pdfInfo,
											DateTime							startTime,
											out string							errorMsg)
		{
			errorMsg = string.Empty;

			var
				failedErrorMsg = string.Empty;
				
			foreach (Profile profile in processData.GetProfilesWithAFileGroup())
			{
				if (processData.ProfilePaths[profile.General.Id].Any(s => s.Equals(pdfInfo.CurrentPath.FolderPath, StringComparison.CurrentCultureIgnoreCase)))
				{
					var
						primaryFiles = new List<string>();
					var
						filesForEachSecondarySubgroup = new Dictionary<SecondarySubgroup, (SecondarySubgroup.Results Result, HashSet<string> Files)>();

					FileGroupManager
						primaryFileGroupManager = null;

					try
					{
						if (profile.Filter.IsValidFile(pdfInfo, out errorMsg, out _))
						{
							primaryFileGroupManager = new FileGroupManager(profile, pdfInfo, processData, startTime);
							primaryFileGroupManager.WaitForCompletion(out primaryFiles, out filesForEachSecondarySubgroup, out bool groupCompleted);

							if (!groupCompleted)
							{
								// An incomplete group becomes an exception whose message names the
								// first missing required subgroup or, failing that, the first
								// subgroup with a reported multi-match.
								throw new Exception(GetProfileHasMultiMatchOrNoMatchFileMessage(profile.General.Name, filesForEachSecondarySubgroup));
							}

							// SubgroupInfos holds the primary entry first, followed by the
							// secondaries. AddOtherPFormFilesWithOldCreationDatesToProcessingQueue
							// relies on this order when it skips the first entry.
							processData.SubgroupInfos.Clear();
							processData.SubgroupInfos.Add(new SubgroupInfo(SubgroupInfo.Ordinalities.Primary, profile, primaryFileGroupManager._primarySubgroupManager.GetMatchingFiles()));
							SubgroupTracker.Instance.AddProcessedFiles(SubgroupInfo.Ordinalities.Primary, primaryFileGroupManager._primarySubgroupManager.GetMatchingFiles());

							// Secondary entries are ordered by their position in the profile's
							// configuration, not by dictionary order, so downstream processing
							// sees a stable sequence.
							filesForEachSecondarySubgroup.Keys.OrderBy(k => profile.FileGroup.SecondarySubgroups.IndexOf(k))
								.ToList()
								.ForEach(s =>
								{
									processData.SubgroupInfos.Add(new SubgroupInfo(SubgroupInfo.Ordinalities.Secondary, s.Profile, Sorting.GetFileListSorted(filesForEachSecondarySubgroup[s].Files)));
									SubgroupTracker.Instance.AddProcessedFiles(SubgroupInfo.Ordinalities.Secondary, filesForEachSecondarySubgroup[s].Files);
								});

							if (profile.FileGroup.ProcessFilesIndividually)
							{
								primaryFileGroupManager.ProcessFilesIndividually(processData.SubgroupInfos);
							}
							else
							{
								primaryFileGroupManager.ProcessGroup(processData.SubgroupInfos);
							}

							// The timer is stopped before the secondary files are processed, so
							// its status text no longer overwrites the text set for each secondary
							// profile.
							primaryFileGroupManager.StopTimer();

							primaryFileGroupManager.AddOtherPFormFilesWithOldCreationDatesToProcessingQueue(processData.SubgroupInfos.Skip(1).ToList(), profile.General.Name);
						}
						else if (!string.IsNullOrEmpty(errorMsg))
						{
							throw new Exception(errorMsg);
						}
					}
					catch (Exception ex)
					{
						// Errors raised before the manager exists are always logged; after that, a
						// cancellation suppresses logging.
						if (primaryFileGroupManager == null || !primaryFileGroupManager.Cancelled)
						{
							errorMsg = (ex.InnerException ?? ex).Message;

							ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
						}
					}
					finally
					{
						primaryFileGroupManager?.StopTimer();

						// Runs for every applicable profile, successful or not. It resets the
						// shared status text and clears SubgroupInfos so the next profile starts
						// from an empty list.
						IPCData.ResetSecondarySubgroupInfo();

						processData.SubgroupInfos.Clear();

						if (primaryFileGroupManager?.Cancelled != true && !string.IsNullOrEmpty(errorMsg))
						{
							ReportFileGroupError(processData, pdfInfo, errorMsg, profile);
						}

						// Keeps the most recent non-empty error across profiles; a later
						// successful profile does not erase it.
						failedErrorMsg = string.IsNullOrEmpty(errorMsg) ? failedErrorMsg : errorMsg;
					}
				}
			}

			errorMsg = failedErrorMsg;

			return string.IsNullOrEmpty(errorMsg);
		}

		/// <summary>
		/// Notifies about the skipped profile, pauses after any e-mail, and marks the profile's
		/// processed item as failed in group building. errorProfile is dereferenced, so it must not
		/// be null.
		/// </summary>
		private static void ReportFileGroupError(ProcessData processData,
										PDFInfo pdfInfo,
										string errorMessage,
										Profile errorProfile)
		{
			Notification.ReportGeneralError(Localizer.ErrorMsg("Skipping") + ": " + errorProfile.General.Name +
				Environment.NewLine + Localizer.ErrorMsg("FG_TaskFailed") + ": " + pdfInfo.CurrentPath.GetFullPath() + Environment.NewLine + errorMessage, out bool emailSent);
			
			EmailHelper.PauseAfterSendingEmail(false, emailSent);

			var
				processedItem = processData.GetExistingOrNewProcessedItem(errorProfile);

			processedItem.GroupBuildingFailed = true;
			processedItem.ErrorMsg = errorMessage;
		}

		/// <summary>
		/// The flag is set before stopping, so a TimerEvent that is already running sees it and
		/// leaves the timer disabled.
		/// </summary>
		public void StopTimer()
		{
			_hasTimerElapsed = true;

			_timer.Stop();
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Processes the group of files which are responsible for the currently processed profile. To do that, ProcessFile() is called for all these files.
		/// </summary>
		private void ProcessGroup(List<SubgroupInfo> subgroupInfos)
		{
			// The primary file is processed first with PrimaryIndividually scope. The remaining
			// primary subgroup files are processed on the same Processor only when task execution
			// extends to the primary subgroup. When several primary files are allowed without that
			// extension, they are only read again and registered in PDFInfos with a new id,
			// without being processed.
			IPCData.SecondarySubgroupInfo = Localizer.ProcessingStatus("FG_Building") + " " + _profile.General.Name + " (" + Localizer.ProcessingStatus("Primary") + ": " + _profile.General.Name;

			var
				processData = new ProcessData(_processData.ProcessType, ProcessData.ProcessScopes.PrimaryIndividually, _profile, new List<SimpleFileInfo>(), string.Empty)
				{
					ProcessedDate = _processData.ProcessedDate,
					SubgroupInfos = subgroupInfos
				};
			
			var
				primaryFiles = _primarySubgroupManager.GetMatchingFiles();
			
			var
				processor = new Processor(processData);

			processor.ProcessFile(_primaryPDFInfo.CurrentPath.GetFullPath());
			// Decremented once per group, after the primary file only, not once per additional
			// primary file.
			IPCData.ProcessorCurrentCount--;

			_processData.KnownPrimarySubgroupFiles.Add(_primaryPDFInfo.CurrentPath.GetFullPath());

			if (_profile.FileGroup.GetExtendTaskExecutionToPrimarySubgroup())
			{
				processData.ProcessScope = ProcessData.ProcessScopes.PrimarySubgroup;
				
				// The current primary file is excluded because it was already processed above.
				foreach (var primaryFile in primaryFiles.Except(new string[] { _primaryPDFInfo.CurrentPath.GetFullPath() }))
				{
					processor.ProcessFile(primaryFile);

					_processData.KnownPrimarySubgroupFiles.Add(primaryFile);
				}
			}
			else if (_profile.FileGroup.PrimarySubgroupCanContainMultipleFiles)
			{
				foreach (var primaryFile in primaryFiles.Except(new string[] { _primaryPDFInfo.CurrentPath.GetFullPath() }))
				{
					var
						pdfInfoReader = new PDFInfoReader(primaryFile, _processData);

					// Unreadable files go to HandleInvalidPDFInfo and are not added to
					// KnownPrimarySubgroupFiles.
					if(!pdfInfoReader.TryGetPDFInfoFromFile(out PDFInfo pdfInfo))
					{
						pdfInfoReader.HandleInvalidPDFInfo();
					}
					else
					{
						pdfInfo = PDFInfos.Instance.GetPDFInfoWithNewId(pdfInfo);

						PDFInfos.Instance.AddOrUpdate(pdfInfo, false);

						_processData.KnownPrimarySubgroupFiles.Add(primaryFile);
					}
				}
			}
		}

		/// <summary>
		/// Unlike ProcessGroup, every primary subgroup file is processed, the current primary file
		/// included, with PrimaryIndividually scope on one Processor. The counter is decremented
		/// once after the loop.
		/// </summary>
		private void ProcessFilesIndividually(List<SubgroupInfo> subgroupInfos)
		{
			var
				primaryFiles = _primarySubgroupManager.GetMatchingFiles();

			IPCData.SecondarySubgroupInfo = Localizer.ProcessingStatus("FG_Building") + " " + _profile.General.Name + " (" + Localizer.ProcessingStatus("Primary") + ": " + _profile.General.Name;

			var
				processData = new ProcessData(_processData.ProcessType, ProcessData.ProcessScopes.PrimaryIndividually, _profile, new List<SimpleFileInfo>(), string.Empty)
				{
					ProcessedDate = _processData.ProcessedDate,
					SubgroupInfos = subgroupInfos
				};

			var
				processor = new Processor(processData);

			foreach (var primaryFile in primaryFiles)
			{
				processor.ProcessFile(primaryFile);

				_processData.KnownPrimarySubgroupFiles.Add(primaryFile);
			}

			IPCData.ProcessorCurrentCount--;
		}

		/// <summary>
		/// Expects the secondary SubgroupInfos only. Only subgroups whose profile has an active
		/// task and at least one file are processed, each file with Secondary scope, and the
		/// primary profile's name is passed to the new ProcessData.
		/// </summary>
		private void AddOtherPFormFilesWithOldCreationDatesToProcessingQueue(List<SubgroupInfo> secondarySubgroupInfos, string profileName)
		{
			foreach (var subgroupInfo in secondarySubgroupInfos.Where(s => s.Profile.Tasks.GetHasActiveTask() && s.Files.Any()))
			{
				IPCData.SecondarySubgroupInfo = Localizer.ProcessingStatus("FG_Building") + " " + _profile.General.Name + " (" + Localizer.ProcessingStatus("Primary") + ": " + subgroupInfo.Profile.General.Name;

				var
					processData = new ProcessData(_processData.ProcessType, ProcessData.ProcessScopes.Secondary, subgroupInfo.Profile, new List<SimpleFileInfo>(), profileName)
					{
						ProcessedDate = _processData.ProcessedDate
					};

				var
					processor = new Processor(processData);

				foreach (var file in subgroupInfo.Files)
				{
					processor.ProcessFile(file);
				}
			}
		}

		/// <summary>
		/// Performs one scan and evaluation without sleeping. Setting _secondsWaiting to 2 turns
		/// off the minimum-round rule in ShouldWaitLonger, so only the time windows and the primary
		/// subgroup manager decide. Registration must come before the final search, which reads the
		/// registered folders.
		/// </summary>
		public GroupingStatus CheckCompletionNonBlocking()
		{
			_secondsWaiting = 2;

			RegisterFilesForFinalSearch();

			_primarySubgroupManager.FillFilePathsByMonitoredFolder();

			PerformFinalSearchForAllSecondarySubgroupFiles();

			_primarySubgroupManager.PerformInitialCheckOfFiles();

			// TryObtainResults can return false only because it declines to evaluate yet.
			// GetIsGroupComplete below still gives the definite answer once no more waiting is
			// allowed.
			if(TryObtainResults(out _, out _))
			{
				return GroupingStatus.Success;
			}

			if (ShouldWaitLonger())
			{
				return GroupingStatus.Postponed;
			}

			if (!GetIsGroupComplete(out _, out _))
			{
				return GroupingStatus.Failure;
			}
			
			return GroupingStatus.Success;
		}

		/// <summary>
		/// Polls once per second until the group is complete, the process is cancelled, or
		/// ShouldWaitLonger says stop. Each round scans for new secondary files and lets the
		/// primary subgroup manager check new primary files. If the loop ends without completion
		/// and without cancellation, one final GetIsGroupComplete decides.
		/// </summary>
		public void WaitForCompletion
											(out List<string>					primaryFiles,
											out Dictionary<
												SecondarySubgroup,
												(SecondarySubgroup.Results		Result,
												HashSet<string>					Files)> filesBySecondarySubgroup,
											out bool							groupCompleted)
		{
			primaryFiles = new List<string>();
			filesBySecondarySubgroup = new Dictionary<
				SecondarySubgroup,
				(SecondarySubgroup.Results		Result,
				HashSet<string>					Files)>();

			// Attached here only, so status text appears only while a blocking wait runs.
			_timer.Elapsed += TimerEvent;
			
			RegisterFilesForFinalSearch();
			
			_primarySubgroupManager.FillFilePathsByMonitoredFolder();
			
			PerformFinalSearchForAllSecondarySubgroupFiles();
			_primarySubgroupManager.PerformInitialCheckOfFiles();

			// Starts the round counter at 1. ShouldWaitLonger therefore returns true on the first
			// check (1 < 2), the loop body runs at least once, and after one sleep the counter
			// reaches 2.
			_secondsWaiting++;

			groupCompleted = false;

			while (!groupCompleted && !CheckCancelled() && ShouldWaitLonger())
			{
				groupCompleted = TryObtainResults(out primaryFiles, out filesBySecondarySubgroup);

				if (!groupCompleted)
				{
					SleepHelper.Instance.Sleep(1000);

					// New files are not scanned once cancelled, but the counter still advances and
					// the loop condition then exits.
					if (!CheckCancelled())
					{
						SearchForNewFilesInMonitoredFolders();

						_primarySubgroupManager.CheckNewFiles();
					}

					_secondsWaiting++;
				}
			}

			if (!CheckCancelled() && !groupCompleted)
			{
				groupCompleted = GetIsGroupComplete(out primaryFiles, out filesBySecondarySubgroup);
			}
		}

		/// <summary>
		/// Disabling the timer during the update prevents overlapping ticks. The status text shows
		/// the total count of secondary candidates plus primary matches, and the seconds left in
		/// the longest waiting window.
		/// </summary>
		private void TimerEvent(object sender, ElapsedEventArgs e)
		{
			_timer.Enabled = false;

			IPCData.SecondarySubgroupInfo = Localizer.ProcessingStatus("FG_Building") + " " + _profile.General.Name + " (" + Localizer.ProcessingStatus("Files") + ": " + (_matchesBySecondarySubgroup.Values.Sum(l => l.Count()) + _primarySubgroupManager.GetNumberOfMatchingFiles()).ToString() + ", " + Localizer.ProcessingStatus("Waitinguptounit") + ": " + GetMaxWaitingTimeInSeconds().ToString() + Localizer.ProcessingStatus("Seconds");

			_timer.Enabled = !_hasTimerElapsed;
		}

		/// <summary>
		/// A required subgroup with no files is reported before a reporting multi-match subgroup
		/// with more than one file. It returns an empty string if neither is found.
		/// </summary>
		private static string GetProfileHasMultiMatchOrNoMatchFileMessage(string profileName, Dictionary<SecondarySubgroup, (SecondarySubgroup.Results Result, HashSet<string> Files)> filesBySecondarySubgroup)
		{
			var
				profileRelatedByMissingFile = filesBySecondarySubgroup.Keys.FirstOrDefault(s => s.ExistenceType == SecondarySubgroup.ExistenceTypes.MustExist && !filesBySecondarySubgroup[s].Files.Any());

			if (profileRelatedByMissingFile != null)
			{
				return Localizer.ErrorMsg("FG_DocumentRelated") + " " + profileName + " " + profileRelatedByMissingFile.Profile.General.Name;
			}

			var
				profileRelatedByMultiMatch = filesBySecondarySubgroup.Keys.FirstOrDefault(s => s.MultiMatchHandling == SecondarySubgroup.MultiMatchHandlings.ReportError && filesBySecondarySubgroup[s].Files.Count > 1);
						
			if (profileRelatedByMultiMatch != null)
			{
				return Localizer.ErrorMsg("FG_MultipleFileTypes") + " " + profileName + " " + profileRelatedByMultiMatch.Profile.General.Name;
			}

			return string.Empty;
		}

		/// <summary>
		/// Takes one snapshot per distinct folder and search-option pair, even when several
		/// subgroups share it. The key is added before enumeration, so cancellation or an
		/// enumeration error leaves a partial set. Constructing DirectoryInfo first turns an
		/// invalid folder path into a localized error naming the folder.
		/// </summary>
		private void RegisterFilesForFinalSearch()
		{
			foreach (SecondarySubgroup secondarySubgroup in GetSecondarySubgroups())
			{
				SearchOption
					searchOption = GetSearchOption(secondarySubgroup);

				foreach (string folder in secondarySubgroup.Profile.MonitoredFolders.Paths)
				{
					var
						registrationKey = (folder, searchOption);

					if (!_registeredFoldersForFinalSearch.ContainsKey(registrationKey))
					{
						var
							filesDetected = new HashSet<(string Path, DateTime DateLastModified)>();

						_registeredFoldersForFinalSearch.Add(registrationKey, filesDetected);

						try
						{
							new DirectoryInfo(folder);
						}
						catch (Exception ex)
						{
							throw new Exception(Localizer.ErrorMsg("PP_CannotAccessMonitoredFolder") + ":" +
														Environment.NewLine + folder + " " + (ex.InnerException ?? ex).Message);
						}

						foreach (FileInfo file in new DirectoryInfo(folder).EnumerateFiles("*", searchOption))
						{
							filesDetected.Add((file.FullName, file.LastWriteTimeUtc));

							if (CheckCancelled())
							{
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Matches every registered file against the subgroups, newest first within each folder, so
		/// candidate lists start with the most recently written files.
		/// </summary>
		private void PerformFinalSearchForAllSecondarySubgroupFiles()
		{
			foreach (var registrationKey in _registeredFoldersForFinalSearch.Keys)
			{
				foreach (var filePathAndDateLastModified in _registeredFoldersForFinalSearch[registrationKey].OrderByDescending(f => f.DateLastModified))
				{
					PerformSearchForSecondarySubgroupFile(registrationKey, filePathAndDateLastModified);
				}
			}
		}

		/// <summary>
		/// Reads the registry by indexer, so RegisterFilesForFinalSearch must have registered every
		/// folder first, or a KeyNotFoundException is thrown. Only paths with an unseen last-write
		/// time are searched; the old entry of a rewritten file stays in the set.
		/// </summary>
		private void SearchForNewFilesInMonitoredFolders()
		{
			foreach (SecondarySubgroup secondarySubgroup in GetSecondarySubgroups())
			{
				SearchOption
					searchOption = GetSearchOption(secondarySubgroup);

				foreach (string folder in secondarySubgroup.Profile.MonitoredFolders.Paths)
				{
					var
						registrationKey = (folder, searchOption);

					var
						filesDetectedInFolder = _registeredFoldersForFinalSearch[registrationKey];

					try
					{
						new DirectoryInfo(folder);
					}
					catch (Exception ex)
					{
						throw new Exception(Localizer.ErrorMsg("PP_CannotAccessMonitoredFolder") + ":" +
							Environment.NewLine + folder + " " + (ex.InnerException ?? ex).Message);
					}

					foreach (FileInfo file in new DirectoryInfo(folder).EnumerateFiles("*", searchOption))
					{
						var
							filePathAndDateLastModified = (file.FullName, file.LastWriteTimeUtc);

						if (!filesDetectedInFolder.Contains(filePathAndDateLastModified))
						{
							filesDetectedInFolder.Add(filePathAndDateLastModified);

							PerformSearchForSecondarySubgroupFile(registrationKey, filePathAndDateLastModified);
						}

						if (CheckCancelled())
						{
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Tests the file for every subgroup that monitors this folder with the same search option.
		/// The file is accepted if it reads cleanly, passes the creation-date limit when that limit
		/// applies, passes the profile's filter, and yields extraction results. Any error message
		/// raised along the way is thrown, wrapped with the file name.
		/// </summary>
		private void PerformSearchForSecondarySubgroupFile(
											(string Path, SearchOption SearchOption) key,
											(string Path, DateTime DateLastModified) filePathAndDateLastModified)
		{
			try
			{
				foreach (SecondarySubgroup secondarySubgroup in GetSecondarySubgroups().Where(s => s.Profile.MonitoredFolders.Paths.Any(d => d == key.Path && GetSearchOption(s) == key.SearchOption)))
				{
					Profile
						profile = secondarySubgroup.Profile;

					PDFInfo
						pdfInfo = new PDFInfo(filePathAndDateLastModified.Path, -1, out string errorMsg, true);

					// Short-circuits in order. For example, with the primary file created at
					// 10:00:00, a file created at 10:00:45 and a limit of 30 seconds, the
					// difference of 45 exceeds the limit and the file is skipped without filtering
					// or extraction.
					if (string.IsNullOrEmpty(errorMsg) &&
						(secondarySubgroup.CreationDateDeviation != FileGroup.CreationDateDeviations.Limited ||
						Math.Abs((_primaryFileCreationTime - File.GetCreationTimeUtc(filePathAndDateLastModified.Path)).TotalSeconds) <= secondarySubgroup.MaxCreationDateDeviation) &&
						profile.Filter.IsValidFile(pdfInfo, out errorMsg, out _) &&
						new DataExtractionManager().TryGetDataExtractionResults(profile, pdfInfo, out List<DataExtractionResult> results, out errorMsg))
					{
						var
							matches = _matchesBySecondarySubgroup[secondarySubgroup];

						matches.Add((filePathAndDateLastModified.Path, filePathAndDateLastModified.DateLastModified, results, secondarySubgroup));

						_matchesBySecondarySubgroup[secondarySubgroup] = matches;

						// Stamped in UTC so that TryObtainResults knows at least one secondary
						// file has been accepted.
						_dateTimeLastAddedSecondaryFile = DateTime.UtcNow;
					}

					if (!string.IsNullOrEmpty(errorMsg))
					{
						throw new Exception(errorMsg);
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(Localizer.ErrorMsg("PP_General") + ":" + Environment.NewLine +
					Path.GetFileName(filePathAndDateLastModified.Path) + " " +
					(ex.InnerException ?? ex).Message);
			}
		}

		/// <summary>
		/// The longest window is the largest secondary wait, with the profile's own wait included
		/// only when the primary subgroup may hold several files. Remaining time is rounded up and
		/// never negative. For example, with a start of 10:00:00, waits of 20 and 45, and now
		/// 10:00:30.2, the result is ceiling(14.8) = 15.
		/// </summary>
		private int GetMaxWaitingTimeInSeconds()
		{
			int
				maxWaitingTimeInSeconds = _profile.FileGroup.PrimarySubgroupCanContainMultipleFiles ? _profile.FileGroup.MaxWaitingTimeInSeconds : 0,
				waitingTimeInSeconds = maxWaitingTimeInSeconds;

			if (GetSecondarySubgroups().Any())
			{
				waitingTimeInSeconds = GetSecondarySubgroups().Select(s => s.MaxWaitingTimeInSeconds).Append(maxWaitingTimeInSeconds).Max();
			}

			int
				secondsRemaining = (int)Math.Ceiling((_maxWaitingTimeEndTime.AddSeconds(waitingTimeInSeconds) - DateTime.UtcNow).TotalSeconds);

			return secondsRemaining <= 0 ? 0 : secondsRemaining;
		}

		/// <summary>
		/// Declines to evaluate, returning false, when several primary files are allowed, when a
		/// required subgroup still has no candidate, when a non-reporting subgroup's window is
		/// still open (unless doNotWait), or when no secondary file has been accepted yet.
		/// Otherwise it records the evaluation time and asks GetIsGroupComplete.
		/// </summary>
		private bool TryObtainResults(out List<string> primaryFiles, out Dictionary<SecondarySubgroup, (SecondarySubgroup.Results Result, HashSet<string> Files)> filesBySecondarySubgroup)
		{
			primaryFiles = new List<string>();
			filesBySecondarySubgroup = new Dictionary<SecondarySubgroup, (SecondarySubgroup.Results Result, HashSet<string> Files)>();

			bool
				doNotWait = _processData.ProcessType == ProcessedItem.ItemProcessType.Subsequent && !Options.Instance.Processing.BlockingWaitingForFileGroupCompletion;

			if ((_profile.FileGroup.PrimarySubgroupCanContainMultipleFiles || _matchesBySecondarySubgroup.Where(s => s.Key.ExistenceType == SecondarySubgroup.ExistenceTypes.MustExist).Any(s => !s.Value.Any())
					|| !GetSecondarySubgroups().All(s => s.MultiMatchHandling == SecondarySubgroup.MultiMatchHandlings.ReportError
					|| (DateTime.UtcNow - _maxWaitingTimeEndTime).TotalSeconds >= s.MaxWaitingTimeInSeconds || doNotWait) || _dateTimeLastAddedSecondaryFile == DateTime.MinValue || _dateTimeLastAddedSecondaryFile == _dateTimeNow))
			{
				return false;
			}

			_dateTimeNow = DateTime.UtcNow;

			bool
				groupCompleted = GetIsGroupComplete(out primaryFiles, out filesBySecondarySubgroup);

			if (filesBySecondarySubgroup.Any(s => s.Value.Result == SecondarySubgroup.Results.MultiMatchError))
			{
				if (doNotWait)
				{
					return false;
				}

				// On a multi-match error, the window start is set to MinValue so every window
				// counts as elapsed. Optional subgroups can then be filled with placeholders, and
				// the evaluation is repeated. This also stops ShouldWaitLonger from waiting on
				// secondary windows.
				_maxWaitingTimeEndTime = DateTime.MinValue;

				groupCompleted = GetIsGroupComplete(out primaryFiles, out filesBySecondarySubgroup);
			}

			return groupCompleted;
		}

		/// <summary>
		/// Builds every combination of one candidate from each non-empty secondary subgroup, with
		/// the primary file added as an extra entry. It keeps the files of each combination where
		/// every secondary entry passes its validations or is an optional subgroup whose window has
		/// elapsed. Results are then revised for required existence and multi-match handling. It
		/// returns true when all subgroups end as MatchingFile or NoFile; with no subgroups, it
		/// returns true only if the primary subgroup may hold several files.
		/// </summary>
		protected bool GetIsGroupComplete
											(out List<string> primaryFiles,
											out Dictionary<
												SecondarySubgroup,
												(SecondarySubgroup.Results		Result,
												HashSet<string>					Files)> filesBySecondarySubgroup)
		{
			// When set, for Subsequent items in non-blocking mode whose catch-up settings cancel
			// processing on missing optional files, optional subgroups are never filled with empty
			// placeholders.
			var
				preventException = _processData != null && (!Options.Instance.Processing.BlockingWaitingForFileGroupCompletion && _processData.ProcessType == ProcessedItem.ItemProcessType.Subsequent && _processData.CatchUpSettings.FileGroups.ProcedureWhenOptionalFilesAreMissing == CatchUpSettings.FileGroupSettings.ProceduresWhenOptionalFilesAreMissing.CancelProcessing);

			filesBySecondarySubgroup = new Dictionary<SecondarySubgroup, (SecondarySubgroup.Results Result, HashSet<string> Files)>();

			foreach (SecondarySubgroup secondarySubgroup in GetSecondarySubgroups())
			{
				filesBySecondarySubgroup.Add(secondarySubgroup, (SecondarySubgroup.Results.NoFile, new HashSet<string>()));
			}

			// Only subgroups with at least one candidate take part. A combination counts only if
			// it covers exactly this many distinct subgroups.
			int
				numberOfSecondarySubgroups = _matchesBySecondarySubgroup.Values.Count(m => m.Any());
			IEnumerable<IEnumerable<(string Path, DateTime DateLastModified, List<DataExtractionResult> Results, SecondarySubgroup SecondarySubgroup)>>
				matchesBySecondarySubgroup = _matchesBySecondarySubgroup.Values.Where(m => m.Any());
			var
				dataExtractionManager = new DataExtractionManager();

			if (!dataExtractionManager.TryGetDataExtractionResults(_profile, _primaryPDFInfo, out List<DataExtractionResult> primaryResults, out string errorMsg))
			{
				throw new Exception(errorMsg);
			}

			// Example: the primary file p, subgroup A with candidates a1 and a2, and subgroup B
			// with b1 give the combinations (p, a1, b1) and (p, a2, b1).
			foreach (var matches in Partition(matchesBySecondarySubgroup.Prepend(new (string Path, DateTime DateLastModified, List<DataExtractionResult> Results, SecondarySubgroup SecondarySubgroup)[]
			{
				(_primaryPDFInfo.CurrentPath.GetFullPath(), _primaryPDFInfo.DateModified, primaryResults, new SecondarySubgroup() { Profile = _profile })
			})))
			{
				var
					secondarySubgroupsMatchingValidationRequisites = new HashSet<(string FilePath, SecondarySubgroup SecondarySubgroup)>();

				// The primary entry is recognized by its profile being _profile and is skipped; it
				// serves only as a value source for validations.
				foreach (var match in matches.Where(m => m.SecondarySubgroup.Profile != _profile))
				{
					bool	
						secondarySubgroupMatchesValidationRequisites = true;
					
					// Starts true when the subgroup has no validations. It is also set true once
					// any validation finds values on both sides. Acceptance needs it true and
					// every such comparison passed.
					bool ignoreSecondarySubgroup = !match.SecondarySubgroup.FileGroupValidations.Items.Any();
					
					foreach (FileGroupValidation fileGroupValidation in match.SecondarySubgroup.FileGroupValidations.Items)
					{
						DataExtractionResult
							secondarySubgroupDataExtractionResult = match.Results.FirstOrDefault(r => new FileGroupValidation.ValidationRuleInfo(match.SecondarySubgroup.Profile, r.Rule.General).Equals(fileGroupValidation.InternalRuleInfo));

						if (secondarySubgroupDataExtractionResult != null &&
							TryGetCorrespondingDataExtractionResult(matches, fileGroupValidation, out DataExtractionResult primaryDataExtractionResult))
						{
							ignoreSecondarySubgroup = true;
							
							switch (fileGroupValidation.ComparisonOperator)
							{
								case FileGroupValidation.ComparisonOperators.Equals:
									if (secondarySubgroupDataExtractionResult.Value != primaryDataExtractionResult.Value)
									{
										secondarySubgroupMatchesValidationRequisites = false;
									}

									break;
								
								case FileGroupValidation.ComparisonOperators.Contains:
									// Null values count as empty, so an empty or null primary
									// value always passes Contains.
									if (!(secondarySubgroupDataExtractionResult.Value ?? string.Empty).Contains(primaryDataExtractionResult.Value ?? string.Empty))
									{
										secondarySubgroupMatchesValidationRequisites = false;
									}
									
									break;
							}
						}
					}

					if (ignoreSecondarySubgroup && secondarySubgroupMatchesValidationRequisites)
					{
						secondarySubgroupsMatchingValidationRequisites.Add((match.Path, match.SecondarySubgroup));
					}
					else if (
						match.SecondarySubgroup.ExistenceType == SecondarySubgroup.ExistenceTypes.CanExist
						&& !preventException
						&& (DateTime.UtcNow - _maxWaitingTimeEndTime).TotalSeconds >= match.SecondarySubgroup.MaxWaitingTimeInSeconds)
					{
						secondarySubgroupsMatchingValidationRequisites.Add((string.Empty, match.SecondarySubgroup));
					}
					else
					{
						// One failing entry clears the set. Entries added after it can no longer
						// cover every subgroup, so the whole combination is rejected.
						secondarySubgroupsMatchingValidationRequisites.Clear();
					}
				}

				// If the number of distinct secondary subgroups in `matches` is the same as that in `_matchesBySecondarySubgroup`, the secondary stubgroups have all been examined and no match has been desired "dropped".)
				if (secondarySubgroupsMatchingValidationRequisites.Select(s => s.SecondarySubgroup).Distinct().Count() == numberOfSecondarySubgroups)
				{
					// Files from accepted combinations accumulate per subgroup, so a subgroup can
					// collect several files across combinations. Multi-match handling then
					// resolves these. Placeholder entries add no path and leave the subgroup at
					// NoFile.
					foreach (var match in matches.Where(m => m.SecondarySubgroup.Profile != _profile))
					{
						var
							result = filesBySecondarySubgroup[match.SecondarySubgroup];

						var
							secondarySubgroupFilePath = secondarySubgroupsMatchingValidationRequisites.First(s => s.SecondarySubgroup == match.SecondarySubgroup).FilePath;

						if (secondarySubgroupFilePath != null && !string.IsNullOrEmpty(secondarySubgroupFilePath))
						{
							result.Files.Add(match.Path);
						}

						result.Result = result.Files.Any() ? SecondarySubgroup.Results.MatchingFile : SecondarySubgroup.Results.NoFile;

						filesBySecondarySubgroup[match.SecondarySubgroup] = result;
					}
				}

				secondarySubgroupsMatchingValidationRequisites.Clear();
			}

			// The existence check runs before multi-match handling, and both work on the collected
			// files.
			ReviseSecondarySubgroupFilesInAccordanceWithExistenceTypes(filesBySecondarySubgroup);
			ReviseSecondarySubgroupFilesInAccordanceWithMultiMatchHandlingOptions(filesBySecondarySubgroup);

			primaryFiles = _primarySubgroupManager.GetMatchingFiles();

			var
				noDesiredMatchesForSecondarySubgroups = filesBySecondarySubgroup.Values.All(s => s.Result == SecondarySubgroup.Results.MatchingFile || s.Result == SecondarySubgroup.Results.NoFile);
			
			if (GetSecondarySubgroups().Any() && !noDesiredMatchesForSecondarySubgroups)
			{
				return false;
			}
		
			if (GetSecondarySubgroups().Any() && noDesiredMatchesForSecondarySubgroups)
			{
				return true;
			}

			if (_profile.FileGroup.PrimarySubgroupCanContainMultipleFiles)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// The external rule names the profile whose extracted value the secondary value is
		/// compared with. It is looked up first among the secondary subgroups in the current
		/// combination. If the external profile is the primary profile, the value comes from the
		/// primary file's cached extraction results, keyed by rule id.
		/// </summary>
		private bool TryGetCorrespondingDataExtractionResult(IEnumerable<(string FilePath, DateTime DateLastModified, List<DataExtractionResult> Results, SecondarySubgroup SecondarySubgroup)> matches, FileGroupValidation fileGroupValidation, out DataExtractionResult dataExtractionResult)
		{
			var
				correspondingSecondarySubgroup = GetSecondarySubgroups().FirstOrDefault(s => s.Profile.General.SecondaryId == fileGroupValidation.ExternalRuleInfo.SecondaryProfileId);

			if (correspondingSecondarySubgroup != null)
			{
				dataExtractionResult = matches.SelectMany(l => l.Results).FirstOrDefault(r => new FileGroupValidation.ValidationRuleInfo(correspondingSecondarySubgroup.Profile, r.Rule.General).Equals(fileGroupValidation.ExternalRuleInfo));

				if (dataExtractionResult != null)
				{
					return true;
				}
			}

			if (_profile.General.SecondaryId == fileGroupValidation.ExternalRuleInfo.SecondaryProfileId)
			{
				var
					correspondingPrimaryFileGroupValidationIdentifier = matches.SelectMany(l => l.Results).FirstOrDefault(r => new FileGroupValidation.ValidationRuleInfo(_profile, r.Rule.General).Equals(fileGroupValidation.ExternalRuleInfo));

				if(correspondingPrimaryFileGroupValidationIdentifier != null)
				{
					if (!_dataExtractionResultsForPrimaryFile.Any())
					{
						if (!new DataExtractionManager().TryGetDataExtractionResults(_profile, _primaryPDFInfo, out List<DataExtractionResult> results, out string errorMsg))
						{
							throw new Exception(errorMsg);
						}

						foreach (DataExtractionResult result in results)
						{
							// Dictionary.Add throws if two primary results share a rule id, so
							// rule ids must be unique. If extraction returns no results, the cache
							// stays empty and extraction is repeated on the next call.
							_dataExtractionResultsForPrimaryFile.Add(result.Rule.General.Id, result);
						}
					}

					// The indexer throws KeyNotFoundException if the rule id is not among the
					// primary file's results.
					dataExtractionResult = _dataExtractionResultsForPrimaryFile[correspondingPrimaryFileGroupValidationIdentifier.Rule.General.Id];

					return dataExtractionResult != null;
				}
			}

			dataExtractionResult = null;

			return false;
		}

		/// <summary>
		/// A required subgroup with no files becomes MissingFile; its empty file set is kept.
		/// </summary>
		private void ReviseSecondarySubgroupFilesInAccordanceWithExistenceTypes(Dictionary<SecondarySubgroup, (SecondarySubgroup.Results Result, HashSet<string> Files)> filesBySecondarySubgroup)
		{
			filesBySecondarySubgroup.Keys.Where(s => s.ExistenceType == SecondarySubgroup.ExistenceTypes.MustExist && !filesBySecondarySubgroup[s].Files.Any())
				.ToList()
				.ForEach(s => filesBySecondarySubgroup[s] = (SecondarySubgroup.Results.MissingFile, filesBySecondarySubgroup[s].Files));
		}

		/// <summary>
		/// Each subgroup has one handling, so the three passes never touch the same entry. Newest
		/// and oldest are judged by local last-write time read from disk. For example, with files
		/// written at 09:00 and 09:05, ProcessNewestFile keeps 09:05 and ProcessOldestFile keeps
		/// 09:00.
		/// </summary>
		private void ReviseSecondarySubgroupFilesInAccordanceWithMultiMatchHandlingOptions(Dictionary<SecondarySubgroup, (SecondarySubgroup.Results Result, HashSet<string> Files)> filesBySecondarySubgroup)
		{
			filesBySecondarySubgroup.Keys.Where(s => s.MultiMatchHandling == SecondarySubgroup.MultiMatchHandlings.ReportError && filesBySecondarySubgroup[s].Files.Count > 1)
				.ToList()
				.ForEach(s => filesBySecondarySubgroup[s] = (SecondarySubgroup.Results.MultiMatchError, filesBySecondarySubgroup[s].Files));

			filesBySecondarySubgroup.Keys.Where(s => s.MultiMatchHandling == SecondarySubgroup.MultiMatchHandlings.ProcessNewestFile && filesBySecondarySubgroup[s].Files.Count > 1)
				.ToList()
				.ForEach(s => filesBySecondarySubgroup[s] = (SecondarySubgroup.Results.MatchingFile, new HashSet<string>(new string[] { filesBySecondarySubgroup[s].Files.OrderBy(f => File.GetLastWriteTime(f)).Last() })));

			filesBySecondarySubgroup.Keys.Where(s => s.MultiMatchHandling == SecondarySubgroup.MultiMatchHandlings.ProcessOldestFile && filesBySecondarySubgroup[s].Files.Count > 1)
				.ToList()
				.ForEach(s => filesBySecondarySubgroup[s] = (SecondarySubgroup.Results.MatchingFile, new HashSet<string>(new string[] { filesBySecondarySubgroup[s].Files.OrderBy(f => File.GetLastWriteTime(f)).First() })));
		}

		/// <summary>
		/// Lazy Cartesian product that picks one element from each sequence in order. An empty
		/// input yields one empty combination, and any empty sequence yields none, which is why
		/// only subgroups with candidates are passed in. Each enumeration of the result recomputes
		/// the combinations.
		/// </summary>
		private static IEnumerable<IEnumerable<T>> Partition<T>(IEnumerable<IEnumerable<T>> sequences)
		{
			IEnumerable<IEnumerable<T>>
				partitions = new[] { Enumerable.Empty<T>() };

			foreach (var sequence in sequences)
			{
				partitions = partitions.SelectMany(p => sequence.Select(o => p.Concat(new[] { o })));
			}

			return partitions;
		}

		/// <summary>
		/// Updates Cancelled on every call, so the property reflects the latest check.
		/// </summary>
		private bool CheckCancelled()
		{
			Cancelled = ShutdownWatcher.Instance.IsShuttingDown || _processData.GetPostProcessingWasCancelled();

			return Cancelled;
		}

		/// <summary>
		/// Returns a new list on each call, in the dictionary's key order, which is not necessarily
		/// the configuration order.
		/// </summary>
		protected List<SecondarySubgroup> GetSecondarySubgroups()
		{
			return _matchesBySecondarySubgroup.Keys.ToList();
		}

		/// <summary>
		/// Subsequent items in non-blocking mode never wait. Otherwise waiting continues while the
		/// primary subgroup manager wants to, while any secondary window is still open, or until
		/// two polling rounds have passed.
		/// </summary>
		private bool ShouldWaitLonger()
		{
			if (_processData.ProcessType == ProcessedItem.ItemProcessType.Subsequent && !Options.Instance.Processing.BlockingWaitingForFileGroupCompletion)
			{
				return false;
			}

			return _primarySubgroupManager.GetShouldWaitLonger()
				|| GetSecondarySubgroups().Any(s => (DateTime.UtcNow - _maxWaitingTimeEndTime).TotalSeconds < s.MaxWaitingTimeInSeconds)
				|| !ShouldCreateErrorOrLogIfNoFileGroupCompletionYet();
		}

		private bool ShouldCreateErrorOrLogIfNoFileGroupCompletionYet()
		{
			return _secondsWaiting >= 2;
		}

		/// <summary>
		/// Subfolders are searched only when the subgroup's profile monitors them.
		/// </summary>
		private SearchOption GetSearchOption(SecondarySubgroup secondarySubgroup)
		{
			if (!secondarySubgroup.Profile.MonitoredFolders.IncludingSubFolders)
			{
				return SearchOption.TopDirectoryOnly;
			}

			return SearchOption.AllDirectories;
		}
		#endregion
	}
}
