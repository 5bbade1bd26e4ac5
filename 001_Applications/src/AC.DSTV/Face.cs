namespace AC.DSTV
{
    /// <summary>
    /// The faces of a part in a DSTV NC1 file, which contours and holes lie on (the file's face letters).
    /// </summary>
    public enum Face
    {
        /// <summary>v: the web, or the face of a plate.</summary>
        Web,
        /// <summary>o: the top flange.</summary>
        TopFlange,
        /// <summary>u: the bottom flange.</summary>
        BottomFlange,
        /// <summary>h: the rear face.</summary>
        Rear
    }
}
