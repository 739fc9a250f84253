namespace boots
{
    /// <summary>
    /// The languages the book is read in. Saved as its integer value.
    /// </summary>
    public enum Lang
    {
        English,
        Russian
    }
}
