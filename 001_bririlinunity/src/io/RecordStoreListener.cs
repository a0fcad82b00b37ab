namespace bririlin.unity.io{
    /// <summary>Receives record store notices (set with RecordStore.SetListener).</summary>
    public interface RecordStoreListener{
    }
}
