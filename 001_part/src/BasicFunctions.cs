using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public partial class BasicFunctions : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Each call builds a fresh Generator, so every returned enumerator has its own state and
	/// several toasts can run at once without sharing fields.
	/// </summary>
	public static IEnumerator ShowToast(string message) => new Generator(message).GetEnumerator();

	public static IEnumerator ShowToastScale1(string message) => new Generator1(message).GetEnumerator();

	/// <summary>
	/// The error log is only stored at construction; nothing here reads or validates it, so null is
	/// passed through unchanged.
	/// </summary>
	public static IEnumerator ShowErrorToast(string errorLog) => new Generator2(errorLog).GetEnumerator();

	public virtual void Main()
	{
	}

	[System.Serializable]
	internal sealed partial class Generator : GenericGenerator<WaitForSeconds>
	{
		internal string message;

		public Generator(string message)
		{
			this.message = message;
		}

		/// <summary>
		/// GetEnumerator always hands out a new Enumerator seeded with the stored message, so
		/// enumerating the same Generator twice restarts from a clean timer.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new Enumerator(message);

		[System.Serializable]
		internal sealed partial class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject toastObj;

			internal float timer = 0;

			internal Vector2 position = default(Vector2);

			internal string message;

			public Enumerator(string message)
			{
				this.message = message;
			}
		}
	}

	[System.Serializable]
	internal sealed partial class Generator1 : GenericGenerator<WaitForSeconds>
	{
		internal string message;

		public Generator1(string message)
		{
			this.message = message;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new Enumerator(message);

		[System.Serializable]
		internal sealed partial class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject toastObj;

			internal float timer = 0;

			/// <summary>
			/// Scale starts at zero and is kept per enumerator, separate from the Generator, which
			/// holds only the message.
			/// </summary>
			internal float scale = 0;

			internal Vector2 position = default(Vector2);

			internal string message;

			public Enumerator(string message)
			{
				this.message = message;
			}
		}
	}

	[System.Serializable]
	internal sealed partial class Generator2 : GenericGenerator<WaitForSeconds>
	{
		internal string errorLog;

		public Generator2(string errorLog)
		{
			this.errorLog = errorLog;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new Enumerator(errorLog);

		[System.Serializable]
		internal sealed partial class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Values starts empty and index at zero, so each error toast begins from the first
			/// entry.
			/// </summary>
			internal string values = default(string);

			internal int index = 0;

			internal GameObject toastObj;

			internal float timer = 0;

			internal Vector2 position = default(Vector2);

			internal string errorLog;

			public Enumerator(string errorLog)
			{
				this.errorLog = errorLog;
			}
		}
	}
}
