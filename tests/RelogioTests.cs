/*
 * Checks that Statiscas counts time in digit fields and FPS reports the frame rate.
 */
using UnityEngine;
using Xunit;

public class RelogioTests : Cena
{
	[Fact]
	public void J20_RelogioEQuadrosPorSegundo()
	{
		// The fields are static, so they are reset first.
		Statiscas.segundos = Statiscas.Dsegundos = Statiscas.Minutos = Statiscas.Deminutos = 0;
		new GameObject("Statiscas").AddComponent<Statiscas>();
		new GameObject("FPS").AddComponent<FPS>();
		Engine.Run(75);
		// 75 s reads 01:15.
		Assert.Equal(new[] { 0, 1, 1, 5 }, new[] { Statiscas.Deminutos, Statiscas.Minutos, Statiscas.Dsegundos, Statiscas.segundos });
		Assert.Equal(60, FPS.FramePS, 0.5);

		Engine.Step(1f / 30);
		Assert.InRange(FPS.FramePS, 50, 59);
	}
}
