// Stand-in for the f_in_box__lib component and the movie player it hosts, which can't be had here:
// it keeps the movie's bytes and draws nothing beyond a plain form.
using System.IO;
using System.Windows.Forms;

namespace f_in_box__lib
{
	/// <summary>
	/// What the player offers; the stand-in plays the part of an installed player with transparent mode
	/// </summary>
	public static class Global
	{
		public static bool IsFlashInstalled { get { return true; } }

		public static bool IsTransparentModeAvailable { get { return true; } }
	}

	/// <summary>
	/// Player code loaded from a stream
	/// </summary>
	public class AxCode
	{
		public static AxCode Default;

		private byte[] m_Code;

		public AxCode(Stream stream)
		{
			MemoryStream code = new MemoryStream();
			stream.CopyTo(code);
			m_Code = code.ToArray();
		}
	}

	/// <summary>
	/// Form that hosts the player
	/// </summary>
	public class f_in_box__form : Form
	{
		private byte[] m_Movie;

		private bool m_IsPlaying;

		public void PutMovieFromStream(Stream stream)
		{
			MemoryStream movie = new MemoryStream();
			stream.CopyTo(movie);
			m_Movie = movie.ToArray();
		}

		public void FlashMethod_Play()
		{
			m_IsPlaying = m_Movie != null;
		}
	}
}
