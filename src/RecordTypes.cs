/// <summary>
/// Record ids for DataHub.GetRecord.
/// </summary>
public static class RecordTypes
{
    // Light switched on; the weapon light writes the same record 28.
    public const int lightsOn = 28;
}
