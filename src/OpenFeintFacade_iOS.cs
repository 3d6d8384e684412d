/*
 * Disposable type whose constructor and Dispose do nothing.
 */
using System;
using MiniJSON;
using UnityEngine;
using Prime31;

public class OpenFeintFacade_iOS : IDisposable
{
	public OpenFeintFacade_iOS()
	{
	}

	public void Dispose()
	{	
	}
}
