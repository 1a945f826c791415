// Stands in for TaskbarNotifier, the outside skinned notice-window control that the controller's
// tray icon and its command notices use: only the members they call, written from those calls.
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A borderless notice window at the bottom right of the screen: the skin bitmap with the title
/// and the content drawn into their rectangles and a close bitmap. Show fades it in, keeps it and
/// fades it out; Hidden is raised whenever it disappears.
/// </summary>
public class TaskbarNotifier : Form
{
	public Rectangle TitleRectangle;
	public Rectangle ContentRectangle;
	public Color NormalTitleColor;
	public Color HoverTitleColor;
	public bool CloseClickable;
	public bool TitleClickable;
	public bool ContentClickable;
	public bool EnableSelectionRectangle;
	public bool KeepVisibleOnMousOver;

	public event EventHandler ContentClick;
	public event EventHandler CloseClick;
	public event EventHandler Hidden;

	private Image background;
	private Image closeImage;
	private Point closeLocation;
	private string title = "";
	private string content = "";
	private Timer timer = new Timer();
	// 0 hidden, 1 fading in, 2 staying, 3 fading out.
	private int phase;
	private int showMs, stayMs, hideMs;
	private DateTime phaseStart;
	private bool mouseOver;
	private Point mouse = new Point(-1, -1);

	public TaskbarNotifier()
	{
		FormBorderStyle = FormBorderStyle.None;
		ShowInTaskbar = false;
		TopMost = true;
		StartPosition = FormStartPosition.Manual;
		SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
		timer.Interval = 50;
		timer.Tick += new EventHandler(timer_Tick);
		// The tray icon calls Invoke on this window from a timer thread, which needs the handle.
		CreateHandle();
	}

	// A notice does not take the focus from the window the user works in.
	protected override bool ShowWithoutActivation
	{
		get { return true; }
	}

	public void SetBackgroundBitmap(Image image, Color transparencyColor)
	{
		background = image;
		ClientSize = image.Size;
		TransparencyKey = transparencyColor;
	}

	public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
	{
		Bitmap b = new Bitmap(image);
		b.MakeTransparent(transparencyColor);
		closeImage = b;
		closeLocation = position;
	}

	public void Show(string title, string content, int showMs, int stayMs, int hideMs)
	{
		this.title = title;
		this.content = content;
		this.showMs = showMs;
		this.stayMs = stayMs;
		this.hideMs = hideMs;
		Text = title;
		Rectangle area = Screen.PrimaryScreen.WorkingArea;
		Location = new Point(area.Right - Width, area.Bottom - Height);
		// A notice that is already up shows the new text and starts its stay again.
		if (phase == 0 || phase == 3)
		{
			phase = 1;
			Opacity = 0.01;
		}
		else
			phase = 2;
		phaseStart = DateTime.Now;
		Invalidate();
		base.Show();
		timer.Start();
	}

	public new void Hide()
	{
		if (phase == 0) return;
		phase = 0;
		timer.Stop();
		base.Hide();
		if (Hidden != null) Hidden(this, EventArgs.Empty);
	}

	private void timer_Tick(object sender, EventArgs e)
	{
		double elapsed = (DateTime.Now - phaseStart).TotalMilliseconds;
		if (phase == 1)
		{
			Opacity = Math.Min(1.0, Math.Max(0.01, elapsed / Math.Max(1, showMs)));
			if (elapsed >= showMs) { phase = 2; phaseStart = DateTime.Now; }
		}
		else if (phase == 2)
		{
			if (KeepVisibleOnMousOver && mouseOver) phaseStart = DateTime.Now;
			else if (elapsed >= stayMs) { phase = 3; phaseStart = DateTime.Now; }
		}
		else if (phase == 3)
		{
			Opacity = Math.Max(0.01, 1.0 - elapsed / Math.Max(1, hideMs));
			if (elapsed >= hideMs) Hide();
		}
	}

	private Rectangle CloseRectangle
	{
		get { return closeImage == null ? Rectangle.Empty : new Rectangle(closeLocation, closeImage.Size); }
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		Graphics g = e.Graphics;
		if (background != null) g.DrawImage(background, 0, 0, background.Width, background.Height);
		if (closeImage != null) g.DrawImage(closeImage, closeLocation.X, closeLocation.Y, closeImage.Width, closeImage.Height);
		Color titleColor = TitleClickable && TitleRectangle.Contains(mouse) ? HoverTitleColor : NormalTitleColor;
		using (Font bold = new Font(Font, FontStyle.Bold))
		using (Brush titleBrush = new SolidBrush(titleColor))
			g.DrawString(title, bold, titleBrush, TitleRectangle);
		g.DrawString(content, Font, Brushes.Black, ContentRectangle);
		if (EnableSelectionRectangle)
		{
			if (TitleClickable && TitleRectangle.Contains(mouse)) ControlPaint.DrawFocusRectangle(g, TitleRectangle);
			if (ContentClickable && ContentRectangle.Contains(mouse)) ControlPaint.DrawFocusRectangle(g, ContentRectangle);
		}
	}

	protected override void OnMouseMove(MouseEventArgs e)
	{
		mouse = e.Location;
		mouseOver = true;
		Invalidate();
		base.OnMouseMove(e);
	}

	protected override void OnMouseLeave(EventArgs e)
	{
		mouse = new Point(-1, -1);
		mouseOver = false;
		Invalidate();
		base.OnMouseLeave(e);
	}

	protected override void OnMouseUp(MouseEventArgs e)
	{
		base.OnMouseUp(e);
		if (e.Button != MouseButtons.Left) return;
		if (CloseClickable && CloseRectangle.Contains(e.Location))
		{
			Hide();
			if (CloseClick != null) CloseClick(this, EventArgs.Empty);
		}
		else if (ContentClickable && ContentRectangle.Contains(e.Location))
		{
			if (ContentClick != null) ContentClick(this, EventArgs.Empty);
		}
	}
}
