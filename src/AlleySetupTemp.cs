/*
 * An empty class whose parameterless constructor does nothing.
 */
using UnityEngine;

public class AlleySetupTemp
{

	public AlleySetupTemp()
	{
	}
}
