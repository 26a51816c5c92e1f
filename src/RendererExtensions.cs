using UnityEngine;

/// <summary>
/// Renderer.IsVisibleFrom, which EnemyFormation uses to tell an enemy off screen.
/// </summary>
public static class RendererExtensions
{
	/// <summary>
	/// True when the renderer's position is in front of the camera and inside its viewport.
	/// </summary>
	public static bool IsVisibleFrom(this Renderer a_Renderer, Camera a_Camera)
	{
		Vector3 _viewportPos = a_Camera.WorldToViewportPoint(a_Renderer.transform.position);
		return _viewportPos.z > 0f && _viewportPos.x >= 0f && _viewportPos.x <= 1f && _viewportPos.y >= 0f && _viewportPos.y <= 1f;
	}
}
