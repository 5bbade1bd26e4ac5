/*
 * An exception that records a rejected version number, which callers read back through
 * VersionNumber; no message is passed to the base Exception.
 */
using System;

namespace TALLENEX.Applications.StruWalker.Controls
{
    class VersionNotSupportedException : Exception
    {
        /// <summary>
        /// The only constructor always overwrites this zero default.
        /// </summary>
        private float mVersionNumber = 0.0f;

        public VersionNotSupportedException(float versionNumber)
        {
            mVersionNumber = versionNumber;
        }

        public float VersionNumber { get { return mVersionNumber; } }
    }
}
