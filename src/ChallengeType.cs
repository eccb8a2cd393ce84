/// <summary>
/// The kind of a challenge (ChallengeEntry.type). The code names no value; the challenge data picks them.
/// </summary>
public enum ChallengeType
{
}
