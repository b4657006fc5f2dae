namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// The event usages are only informative and not taken into
  /// account during execution. Don't change the enumeration values.
  /// </summary>
  public enum PMRC_EVENT_USAGE
  {
    /// <summary>Sent to an operation after the operation which holds the 
    /// event is executed as a response to the operation ID.</summary>
    PMRC_ACK_EVENT = 0,
    /// <summary>Used by a tool for pick.</summary>
    PMRC_VAC_PICK_ACTIVATE = 1,
    /// <summary>Used by a tool for pick.</summary>
    PMRC_VAC_PICK_DEACTIVATE = 2,
    /// <summary>Used by a tool for place.</summary>
    PMRC_VAC_PLACE_ACTIVATE = 3, 
    /// <summary>Used by a tool for place.</summary>
    PMRC_VAC_PLACE_DEACTIVATE = 4,
    /// <summary>Used by a tool to indicate last place.</summary>
    PMRC_LAST_PLACE = 5,
    /// <summary>Used by a tool. Git placements must be sorted after signals.</summary>
    PMRC_SEARCH = 6,
    /// <summary>Used by a tool. GIt placements must be sorted after signals.</summary>
    PMRC_FORMAT = 7,
    /// <summary>Used by a tool. Not used at the moment.</summary>
    PMRC_TOOL_EVENT = 8  
  };
}
