/// <summary>
/// Walks an in-train passenger out while enabled; PlayUI enables it at the final stop.
/// </summary>
public class InTrainPMoveForward : PMoveForward {
}
