namespace TORRIVEX.Models
{
    /// <summary>
    /// What an information page shows; its title is the value in words.
    /// </summary>
    public enum InfoType
    {
        ExampleInformation,
        ViewCode
    }
}
