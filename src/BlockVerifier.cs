namespace App
{
  /// <summary>
  /// Checks consumption totals against the verification key, which states the size of the block
  /// of units that was bought. The totals hold while no more units are consumed than the block
  /// has, and every consumption took at least one unit.
  /// </summary>
  internal sealed class BlockVerifier
  {
    private readonly string key;

    public BlockVerifier (string key)
    {
      this.key = key;
    }

    public bool Verify (uint units, uint count)
    {
      uint block;
      return uint.TryParse(key, out block) && units <= block && count <= units;
    }
  }
}
