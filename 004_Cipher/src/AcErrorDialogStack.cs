/*
 * Shows error dialogs one at a time from a static queue. Request enqueues each entry and shows the
 * next one unless a window is currently open. Each shown dialog's button callback runs the
 * caller's callback first, then pulls the next entry. When a button-less dialog is closed from
 * outside, the next Request finds no open window and shows the waiting entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// エラーダイアログを積んで、YesNoWindow で一つずつ出す
/// 表示中に来た依頼は、表示中のものが閉じてから出す.
/// </summary>
public static class AcErrorDialogStack
{
	private class Entry
	{
		public string Title;
		public string Message;
		public Action<bool> Callback;
		public string TextYes;
		public string TextNo;
	}

	private static Queue<Entry> m_queue = new Queue<Entry>();
	private static bool m_isShowing = false;

	/// <summary>
	/// ダイアログを依頼する
	/// aCallback が null でボタン文字も無ければボタン無しで出す (呼び出し側が閉じる).
	/// aTextNo が空ならボタンは一つ.
	/// </summary>
	public static void Request(string aTitle, string aMessage, Action<bool> aCallback, string aTextYes, string aTextNo)
	{
		Entry entry = new Entry();
		entry.Title = aTitle;
		entry.Message = aMessage;
		entry.Callback = aCallback;
		entry.TextYes = aTextYes;
		entry.TextNo = aTextNo;
		m_queue.Enqueue(entry);

		// ボタン無しのものは外から閉じられるので、窓が閉じていれば次を出してよい
		if (m_isShowing && Singleton<AcYesNoWindow>.IsValid && Singleton<AcYesNoWindow>.Instance.IsOpen())
		{
			return;
		}
		_showNext();
	}

	private static void _showNext()
	{
		m_isShowing = false;
		if (m_queue.Count == 0)
		{
			return;
		}
		Entry entry = m_queue.Dequeue();

		// With no window at all, each entry's callback runs with true, and the queue drains in a
		// single call.
		if (!Singleton<AcYesNoWindow>.IsValid)
		{
			// 出せる窓が無い時は先頭のボタン (再試行) を押したものとして進める
			Debug.LogError("AcErrorDialogStack: no AcYesNoWindow. " + entry.Title + " " + entry.Message);
			if (entry.Callback != null)
			{
				entry.Callback(true);
			}
			_showNext();
			return;
		}

		AcYesNoWindow window = Singleton<AcYesNoWindow>.Instance;
		m_isShowing = true;
		Action<bool> callback = (bool aIsYes) =>
		{
			if (entry.Callback != null)
			{
				entry.Callback(aIsYes);
			}
			_showNext();
		};

		// No callback and no button texts gives a button-less dialog. It has no callback, so the
		// queue moves on only through a later Request.
		if (entry.Callback == null && string.IsNullOrEmpty(entry.TextYes) && string.IsNullOrEmpty(entry.TextNo))
		{
			window.OpenOnly(entry.Title, entry.Message);
		}
		else if (string.IsNullOrEmpty(entry.TextNo))
		{
			window.OpenYesOnly(entry.Title, entry.Message, callback);
			if (!string.IsNullOrEmpty(entry.TextYes))
			{
				window.SetButtonText(entry.TextYes, entry.TextNo);
			}
		}
		else
		{
			window.OpenYesNo(entry.Title, entry.Message, callback);
			// A missing yes text falls back to the TX_UI_YES text.
			window.SetButtonText(string.IsNullOrEmpty(entry.TextYes) ? AcGameUtility.ConvertText("TX_UI_YES") : entry.TextYes, entry.TextNo);
		}
	}
}
