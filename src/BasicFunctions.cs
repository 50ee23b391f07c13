using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BasicFunctions : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Each call builds a fresh ToastGenerator, so every returned enumerator has its own state and
	/// several toasts can run at once without sharing fields.
	/// </summary>
	public static IEnumerator ShowToast(string message) => new ToastGenerator(message).GetEnumerator();

	public static IEnumerator ShowToastScale1(string message) => new ScaledToastGenerator(message).GetEnumerator();

	/// <summary>
	/// The error log is only printed (its first line; null prints as empty); the toast shows the
	/// user a plain connection message, never the raw log.
	/// </summary>
	public static IEnumerator ShowErrorToast(string errorLog) => new ErrorToastGenerator(errorLog).GetEnumerator();

	public virtual void Main()
	{
	}

	/// <summary>
	/// Marks a wrong input field for a form's VerifyField: the message in its placeholder, the
	/// placeholder and the outline in red.
	/// </summary>
	public static void MarkField(InputField field, string message)
	{
		Text placeholder = field.placeholder.gameObject.GetComponent<Text>();
		placeholder.text = message;
		placeholder.color = Color.red;
		field.gameObject.GetComponent<Outline>().effectColor = Color.red;
	}

	/// <summary>
	/// Takes back the marks of an earlier try: grey outlines and placeholders.
	/// </summary>
	public static void ClearMarks(InputField[] fields)
	{
		for (int i = 0; i < fields.Length; i++)
		{
			fields[i].gameObject.GetComponent<Outline>().effectColor = new Color32(191, 191, 191, 255);
			fields[i].placeholder.gameObject.GetComponent<Text>().color = new Color32(138, 138, 138, 255);
		}
	}

	/// <summary>
	/// A copy of the scene's "Toast" object, in the template's place (returned in position), showing
	/// the message at the given scale.
	/// </summary>
	private static GameObject CopyToast(string message, float scale, out Vector2 position)
	{
		GameObject toastTemplate = GameObject.Find("Toast");
		position = toastTemplate.GetComponent<RectTransform>().anchoredPosition;
		GameObject toastObj = (GameObject) UnityEngine.Object.Instantiate(toastTemplate, toastTemplate.transform.position, Quaternion.identity);
		toastObj.transform.parent = toastTemplate.transform.parent;
		toastObj.transform.localScale = new Vector3(scale, scale, scale);
		toastObj.GetComponent<RectTransform>().anchoredPosition = position;
		toastObj.transform.Find("Toast_Text").gameObject.GetComponent<Text>().text = message;
		toastObj.GetComponent<RectTransform>().sizeDelta = new Vector2(toastObj.GetComponent<RectTransform>().sizeDelta.x, 44f + toastObj.transform.Find("Toast_Text").gameObject.GetComponent<Text>().preferredHeight / 3f);
		return toastObj;
	}

	[System.Serializable]
	internal sealed class ToastGenerator : GenericGenerator<WaitForSeconds>
	{
		internal string message;

		public ToastGenerator(string message)
		{
			this.message = message;
		}

		/// <summary>
		/// GetEnumerator always hands out a new Enumerator seeded with the stored message, so
		/// enumerating the same ToastGenerator twice restarts from a clean timer.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new Enumerator(message);

		[System.Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject toastObj;

			internal float timer = 0;

			internal Vector2 position = default(Vector2);

			internal string message;

			public Enumerator(string message)
			{
				this.message = message;
			}

			/// <summary>
			/// Copies the scene's "Toast" object to its place, fades the copy in with the message,
			/// keeps it for timer seconds, fades it out and destroys it.
			/// </summary>
			public override bool MoveNext()
			{
				switch (this._state)
				{
				case 1:
					return false;
				case 2:
					Holoville.HOTween.HOTween.To(this.toastObj.GetComponent<Image>(), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 0f), false, Holoville.HOTween.EaseType.EaseOutBack, 0f);
					return this.Yield(3, new WaitForSeconds(0.5f));
				case 3:
					UnityEngine.Object.Destroy(this.toastObj);
					this.YieldDefault(1);
					return false;
				default:
					this.toastObj = CopyToast(this.message, 1f, out this.position);
					Holoville.HOTween.HOTween.To(this.toastObj.GetComponent<Image>(), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 1f), false, Holoville.HOTween.EaseType.EaseOutBack, 0f);
					this.timer = 2f;
					return this.Yield(2, new WaitForSeconds(this.timer));
				}
			}
		}
	}

	[System.Serializable]
	internal sealed class ScaledToastGenerator : GenericGenerator<WaitForSeconds>
	{
		internal string message;

		public ScaledToastGenerator(string message)
		{
			this.message = message;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new Enumerator(message);

		[System.Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject toastObj;

			internal float timer = 0;

			/// <summary>
			/// Scale starts at zero and is kept per enumerator, separate from the
			/// ScaledToastGenerator, which holds only the message.
			/// </summary>
			internal float scale = 0;

			internal Vector2 position = default(Vector2);

			internal string message;

			public Enumerator(string message)
			{
				this.message = message;
			}

			/// <summary>
			/// Copies the scene's "Toast" object to its place and grows the copy from scale 0 to 1
			/// with the message, keeps it for timer seconds, shrinks it back and destroys it.
			/// </summary>
			public override bool MoveNext()
			{
				switch (this._state)
				{
				case 1:
					return false;
				case 2:
					Holoville.HOTween.HOTween.To(this.toastObj.transform, 0.25f, "localScale", new Vector3(0f, 0f, 0f), false, Holoville.HOTween.EaseType.EaseOutBack, 0f);
					return this.Yield(3, new WaitForSeconds(0.25f));
				case 3:
					UnityEngine.Object.Destroy(this.toastObj);
					this.YieldDefault(1);
					return false;
				default:
					this.toastObj = CopyToast(this.message, this.scale, out this.position);
					this.toastObj.GetComponent<Image>().color = new Color(0.4745f, 0.7725f, 0.6588f, 1f);
					Holoville.HOTween.HOTween.To(this.toastObj.transform, 0.5f, "localScale", new Vector3(1f, 1f, 1f), false, Holoville.HOTween.EaseType.EaseOutBack, 0f);
					this.timer = 2f;
					return this.Yield(2, new WaitForSeconds(this.timer));
				}
			}
		}
	}

	[System.Serializable]
	internal sealed class ErrorToastGenerator : GenericGenerator<WaitForSeconds>
	{
		internal string errorLog;

		public ErrorToastGenerator(string errorLog)
		{
			this.errorLog = errorLog;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new Enumerator(errorLog);

		[System.Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// The first line of the error log (for print) and the position of its first line break,
			/// or -1.
			/// </summary>
			internal string firstLine = default(string);

			internal int lineBreak = 0;

			internal GameObject toastObj;

			internal float timer = 0;

			internal Vector2 position = default(Vector2);

			internal string errorLog;

			public Enumerator(string errorLog)
			{
				this.errorLog = errorLog;
			}

			/// <summary>
			/// Prints the error log and shows the user a plain connection message instead of it, in
			/// a copy of the scene's "Toast" object that fades in, stays for timer seconds, fades out
			/// and is destroyed.
			/// </summary>
			public override bool MoveNext()
			{
				switch (this._state)
				{
				case 1:
					return false;
				case 2:
					Holoville.HOTween.HOTween.To(this.toastObj.GetComponent<Image>(), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 0f), false, Holoville.HOTween.EaseType.EaseOutBack, 0f);
					return this.Yield(3, new WaitForSeconds(0.5f));
				case 3:
					UnityEngine.Object.Destroy(this.toastObj);
					this.YieldDefault(1);
					return false;
				default:
					this.firstLine = (this.errorLog == null) ? string.Empty : this.errorLog;
					this.lineBreak = this.firstLine.IndexOf('\n');
					if (this.lineBreak > -1)
						this.firstLine = this.firstLine.Substring(0, this.lineBreak);
					MonoBehaviour.print("error: " + this.firstLine);
					this.toastObj = CopyToast("Ada masalah dengan koneksi Kamu. :)", 1f, out this.position);
					Holoville.HOTween.HOTween.To(this.toastObj.GetComponent<Image>(), 0.5f, "color", new Color(0.4745f, 0.7725f, 0.6588f, 1f), false, Holoville.HOTween.EaseType.EaseOutBack, 0f);
					this.timer = 2f;
					return this.Yield(2, new WaitForSeconds(this.timer));
				}
			}
		}
	}
}
