using System;

namespace TALLENEX.Shared.Utility {
  /// <summary>
  /// Summary description for NthPowerException.
  /// </summary>
  public class NthPowerException : SystemException {
    /// <summary>
    /// Derives from SystemException, so handlers catching SystemException also catch this.
    /// </summary>
    public NthPowerException( string message ):
      base( message ) {
    }
  }
  
}
