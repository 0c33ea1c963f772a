/*
 * Test helper: starts the game as the program does, with its records in a new temporary file, and
 * feeds it the program's own commands, returning what they printed.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Juego
{
	// Una partida nueva en esa escena, con registros vacios o con los de ese fichero
	public static string Empezar(string escena = "Logo", string fichero = null)
	{
		PlayerPrefs.fichero = fichero ?? Path.GetTempFileName();
		return Capturar(() => Programa.Preparar(escena));
	}

	public static string Ordenes(params string[] ordenes)
	{
		return Capturar(() => ordenes.ToList().ForEach(Programa.Ejecutar));
	}

	// Del logo al menu, y con un clic a la pagina de ese boton
	public static string Menu(string boton = null)
	{
		Empezar();
		Ordenes("wait 3.7");
		return boton == null ? "" : Ordenes(boton, "wait 0.1", "screen");
	}

	public static T Script<T>() where T : Component
	{
		return Motor.objetos.Select(o => o.GetComponent<T>()).First(c => c != null);
	}

	static string Capturar(Action accion)
	{
		TextWriter antes = Console.Out;
		StringWriter salida = new StringWriter();
		Console.SetOut(salida);
		try { accion(); }
		finally { Console.SetOut(antes); }
		return salida.ToString();
	}
}
