namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Used for create JBLEOP objects. Don't change the enumeration values.
  /// </summary>
  public enum OpSetType
  {
    /// <summary></summary>
    Format, /* = 0 */ 
    /// <summary></summary>
    Pattern /* = 1 */
  }
}
