namespace Lorvanor.Bowling
{
	/// <summary>
	/// An obstacle that ObstaclesGroup.Reset can put back where it started.
	/// </summary>
	public interface IObstacle
	{
		void ResetLocation();
	}
}
