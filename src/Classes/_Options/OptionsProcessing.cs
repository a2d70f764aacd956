/*
 * Holds the processing settings as plain fields behind get/set properties, and the constructor
 * fills in the defaults. Nothing here validates or links the values: a path or recipient string is
 * kept whatever its flag says. The processing window is stored as two DateTime values that share
 * one fixed date, so only their time of day differs. The weekday set is handed out by reference,
 * so callers that edit it change this object's state directly.
 */
using System;
using System.Collections.Generic;

namespace PDFShared.Classes._Options
{
  public class OptionsProcessing
  {
    #region Members

    // General
    private int _checkInterval;

    // Process
    private int _pauseUntilProcessingNextMessage;
    private bool _logErrors;
    private bool _notifyOnErrors;
    private string _recipientsOnErrors;
    private bool _limitProcessingWindow;
    /// <summary>
    /// Starts as an empty set; the getter returns this same instance, so additions made through
    /// ProcessWeekdays land here.
    /// </summary>
    private HashSet<DayOfWeek> _processWeekdays;
    /// <summary>
    /// Paired with _processTo; by default both sit on the same fixed date, at 09:00 and 17:00.
    /// </summary>
    private DateTime _processFrom;
    private DateTime _processTo;
    private bool _blockingWaitingForFileGroupCompletion;
    private bool _moveFilesCausingErrors;
    private string _pathForFilesCausingErrors;
    private bool _moveFilesWithoutText;
    private string _pathForFilesWithoutText;
    private bool _sendFilesWithoutText;
    private string _recipientsOnFilesWithoutText;
    private bool _ignoreFilesWithoutText;
    private bool _moveFilesNotMatchingFilterCriteria;
    private string _pathForFilesNotMatchingFilterCriteria;
    /// <summary>
    /// One of three bool fields the constructor sets to true, with _logErrors and
    /// _activateMLForBarcodeDetection; every other bool starts false.
    /// </summary>
    private bool _treatMovedFilesAsAlreadyKnown;
    private bool _activateMLForBarcodeDetection;

    #endregion

    #region Constructor

    public OptionsProcessing()
    {
      _checkInterval = 120;
      _logErrors = true;
      // String fields start empty rather than null, so readers can test their length without a
      // null check.
      _recipientsOnErrors = string.Empty;
      _processWeekdays = new HashSet<DayOfWeek>();
      // The static field is initialised before any instance constructor runs, so it is already set
      // here even though it is declared further down.
      _processFrom = cDateForLimitProcessingWindow.AddHours(9);
      _processTo = cDateForLimitProcessingWindow.AddHours(17);
      _pathForFilesCausingErrors = string.Empty;
      _pathForFilesWithoutText = string.Empty;
      _recipientsOnFilesWithoutText = string.Empty;
      _pathForFilesNotMatchingFilterCriteria = string.Empty;
      _treatMovedFilesAsAlreadyKnown = true;
      _activateMLForBarcodeDetection = true;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Fixed anchor date for the processing window; ProcessFrom and ProcessTo default to it plus 9
    /// and 17 hours, giving 09:00 and 17:00.
    /// </summary>
    public static readonly DateTime cDateForLimitProcessingWindow = new DateTime(2000, 1, 1, 0, 0, 0);

    #endregion

    #region Properties

    public int CheckInterval
    {
      get
      {
        return _checkInterval;
      }
      set
      {
        _checkInterval = value;
      }
    }

    public int PauseUntilProcessingNextMessage
    {
      get
      {
        return _pauseUntilProcessingNextMessage;
      }
      set
      {
        _pauseUntilProcessingNextMessage = value;
      }
    }

    public bool LogErrors
    {
      get
      {
        return _logErrors;
      }
      set
      {
        _logErrors = value;
      }
    }

    public bool NotifyOnErrors
    {
      get
      {
        return _notifyOnErrors;
      }
      set
      {
        _notifyOnErrors = value;
      }
    }

    public string RecipientsOnErrors
    {
      get
      {
        return _recipientsOnErrors;
      }
      set
      {
        _recipientsOnErrors = value;
      }
    }

    public bool LimitProcessingWindow
    {
      get
      {
        return _limitProcessingWindow;
      }
      set
      {
        _limitProcessingWindow = value;
      }
    }

    /// <summary>
    /// The setter swaps in whatever set it is given, including null, and drops the reference to the
    /// old one.
    /// </summary>
    public HashSet<DayOfWeek> ProcessWeekdays
    {
      get
      {
        return _processWeekdays;
      }
      set
      {
        _processWeekdays = value;
      }
    }

    /// <summary>
    /// No check ties this to ProcessTo; a start later than the end is stored as given.
    /// </summary>
    public DateTime ProcessFrom
    {
      get
      {
        return _processFrom;
      }
      set
      {
        _processFrom = value;
      }
    }

    public DateTime ProcessTo
    {
      get
      {
        return _processTo;
      }
      set
      {
        _processTo = value;
      }
    }

    public bool BlockingWaitingForFileGroupCompletion
    {
      get
      {
        return _blockingWaitingForFileGroupCompletion;
      }
      set
      {
        _blockingWaitingForFileGroupCompletion = value;
      }
    }

    public bool MoveFilesCausingErrors
    {
      get
      {
        return _moveFilesCausingErrors;
      }
      set
      {
        _moveFilesCausingErrors = value;
      }
    }

    /// <summary>
    /// Kept independently of MoveFilesCausingErrors, so an empty path can sit beside an enabled
    /// flag.
    /// </summary>
    public string PathForFilesCausingErrors
    {
      get
      {
        return _pathForFilesCausingErrors;
      }
      set
      {
        _pathForFilesCausingErrors = value;
      }
    }

    public bool MoveFilesWithoutText
    {
      get
      {
        return _moveFilesWithoutText;
      }
      set
      {
        _moveFilesWithoutText = value;
      }
    }

    public string PathForFilesWithoutText
    {
      get
      {
        return _pathForFilesWithoutText;
      }
      set
      {
        _pathForFilesWithoutText = value;
      }
    }

    public bool SendFilesWithoutText
    {
      get
      {
        return _sendFilesWithoutText;
      }
      set
      {
        _sendFilesWithoutText = value;
      }
    }

    public string RecipientsOnFilesWithoutText
    {
      get
      {
        return _recipientsOnFilesWithoutText;
      }
      set
      {
        _recipientsOnFilesWithoutText = value;
      }
    }

    public bool IgnoreFilesWithoutText
    {
      get
      {
        return _ignoreFilesWithoutText;
      }
      set
      {
        _ignoreFilesWithoutText = value;
      }
    }

    public bool MoveFilesNotMatchingFilterCriteria
    {
      get
      {
        return _moveFilesNotMatchingFilterCriteria;
      }
      set
      {
        _moveFilesNotMatchingFilterCriteria = value;
      }
    }

    public string PathForFilesNotMatchingFilterCriteria
    {
      get
      {
        return _pathForFilesNotMatchingFilterCriteria;
      }
      set
      {
        _pathForFilesNotMatchingFilterCriteria = value;
      }
    }

    public bool TreatMovedFilesAsAlreadyKnown
    {
      get
      {
        return _treatMovedFilesAsAlreadyKnown;
      }
      set
      {
        _treatMovedFilesAsAlreadyKnown = value;
      }
    }

    public bool ActivateMLForBarcodeDetection
    {
      get
      {
        return _activateMLForBarcodeDetection;
      }
      set
      {
        _activateMLForBarcodeDetection = value;
      }
    }
    #endregion
  }
}
