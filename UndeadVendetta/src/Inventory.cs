namespace UndeadVendetta
{
    /// <summary>
    /// What the player carries through the story.
    /// </summary>
    public static class Inventory
    {
        // Set once the beach is cleared; it starts the beach cutscene
        public static bool ContainsLemon = false;
    }
}
