namespace boots
{
    /// <summary>
    /// The way a catchable runs from its spawn point. Saved as its integer value.
    /// </summary>
    public enum RunDirection
    {
        Left,
        Right
    }
}
