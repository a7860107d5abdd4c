/*
 * Turns finger input into drawn strokes for a signature and exports them as images. Touch events
 * are passed to a SignatureSmoother, which calls back into this view's canvas methods (dots,
 * Bézier or line segments, moves). Each callback appends a path and paint pair to the current
 * context list and invalidates the view. OnDraw replays every context in insertion order. _paths
 * always refers to the list most recently added to _contexts, so clearing or appending to it
 * changes what is drawn.
 */
namespace IxvoRia.Phone.SignatureCapture.Droid
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Android.Content;
	using Android.Graphics;
    using Android.Views;
	using Shared;
	using Android.Util;

	public class SignatureCapture : Android.Views.View, IBezierCanvas
	{
		private SignatureSmoother _smoother;

		private Color _currentColor = Color.Black;

		public bool CanEdit
		{
			get;
			set;
		} = true;

		public SignatureCapture(Context context) : base(context)
		{
			_init();
		}

		public SignatureCapture(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			_init();
		}

		public SignatureCapture(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			_init();
		}

		/// <summary>
		/// Field initializers have already run here, so _paths is non-null and becomes the first
		/// context without needing SetNewCurrentContext.
		/// </summary>
		private void _init()
		{
			_smoother = new SignatureSmoother(this);
			_contexts.Add(_paths);
		}

		public List<List<SigPoint>> StrokesList
		{
			get { return _smoother.StrokesList; }
			set
			{
				_smoother.StrokesList = value;
				// Layout is requested because OnMeasure derives its unspecified size from these
				// points.
				RequestLayout();
			}
		}

		protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);
			foreach (var p in _contexts)
			{
				foreach (var o in p)
				{
					var path = o.Item1;
					var paint = o.Item2;
					canvas.DrawPath(path, paint);
				}
			}
		}

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			var desiredWidth = 0;
			var desiredHeight = 0;
			if (StrokesList != null && StrokesList.Count != 0)
			{
				// The desired size is the ceiling of the largest coordinate across all strokes,
				// e.g. a maximum X of 199.2 gives 200.
				desiredWidth = Convert.ToInt32(Math.Ceiling(StrokesList.SelectMany(l => l).Max(pt => pt.X)));
				desiredHeight = Convert.ToInt32(Math.Ceiling(StrokesList.SelectMany(l => l).Max(pt => pt.Y)));
			}

			var wMode = MeasureSpec.GetMode(widthMeasureSpec);
			var hMode = MeasureSpec.GetMode(heightMeasureSpec);

			var wSize = MeasureSpec.GetSize(widthMeasureSpec);
			var hSize = MeasureSpec.GetSize(heightMeasureSpec);

			int width;
			// AtMost and Exactly both take the parent's size; only an unspecified mode falls back
			// to the stroke extent.
			switch (wMode)
			{
				case MeasureSpecMode.AtMost:
					width = wSize;
					break;
				case MeasureSpecMode.Exactly:
					width = wSize;
					break;
				default:
					width = desiredWidth;
					break;
			}

			int height;
			switch (hMode)
			{
				case MeasureSpecMode.AtMost:
					height = hSize;
					break;
				case MeasureSpecMode.Exactly:
					height = hSize;
					break;
				default:
					height = desiredHeight;
					break;
			}
			SetMeasuredDimension(width, height);
		}

		public override bool OnTouchEvent(MotionEvent e)
		{
			// Returning true for every event while editable keeps the gesture's Move and Up events
			// coming to this view; other actions are consumed but ignored.
			if (CanEdit)
			{
				var x = e.GetX();
				var y = e.GetY();
				switch (e.Action)
				{
					case MotionEventActions.Down:
						_smoother.TouchBegan(new SigPoint(x, y));
						break;
					case MotionEventActions.Move:
						_smoother.TouchMoved(new SigPoint(x, y));
						break;
					case MotionEventActions.Up:
						_smoother.TouchEnded(new SigPoint(x, y));
						break;
				}
				return true;
			}
			return base.OnTouchEvent(e);
		}

		public void AddDot(SigPoint location, double thickness)
		{
			var x = (float) location.X;
			var y = (float) location.Y;
			// The dot is a filled circle of half the thickness, e.g. thickness 4 gives radius 2.
			var radius = (float) (thickness/2);

			var path = new Android.Graphics.Path();
			path.AddCircle (x, y, radius, Android.Graphics.Path.Direction.Cw);
			var paint = new Paint();
			paint.SetStyle(Paint.Style.Fill);
			paint.Flags = PaintFlags.AntiAlias;
			paint.Color = _currentColor;

			_paths.Add(Tuple.Create(path, paint));

			_lastPathPoint = location;
			Invalidate();
		}

		public void AddBezierSegment(SigPoint controlPoint1, SigPoint controlPoint2, SigPoint endPoint, double thickness)
		{
			var path = new Path();
			// Each segment starts where the previous dot, segment or MoveTo left _lastPathPoint.
			path.MoveTo((float)_lastPathPoint.X, (float)_lastPathPoint.Y);
			path.CubicTo((float)controlPoint1.X, (float)controlPoint1.Y, (float)controlPoint2.X, (float)controlPoint2.Y, (float)endPoint.X, (float)endPoint.Y);

			var paint = new Paint();
			paint.SetStyle(Paint.Style.Stroke);
			paint.Flags = PaintFlags.AntiAlias;
			paint.Color = _currentColor;
			paint.StrokeWidth = (float) thickness;

			_paths.Add (Tuple.Create (path, paint));

			_lastPathPoint = endPoint;
			Invalidate();
		}

		public void AddLineSegment(SigPoint toPoint, double thickness)
		{
			var path = new Path();
			path.MoveTo((float)_lastPathPoint.X, (float)_lastPathPoint.Y);
			path.LineTo((float)toPoint.X, (float)toPoint.Y);

			var paint = new Paint();
			paint.SetStyle(Paint.Style.Stroke);
			paint.Flags = PaintFlags.AntiAlias;
			paint.Color = _currentColor;
			paint.StrokeWidth = (float)thickness;

			_paths.Add(Tuple.Create(path, paint));

			_lastPathPoint = toPoint;
			Invalidate();
		}

		public void MoveTo(SigPoint location)
		{
			_lastPathPoint = location;
		}

		private SigPoint _lastPathPoint;

		/// <summary>
		/// Earlier contexts stay in _contexts and keep drawing; only the new list receives later
		/// paths.
		/// </summary>
		public void SetNewCurrentContext()
		{
			_paths = new List<Tuple<Path, Paint>>();
			_contexts.Add(_paths);
		}

		public void ClearCurrentContext()
		{
			// Only the newest context is emptied; older contexts remain on screen.
			_paths.Clear();
			Invalidate();
		}

		private List<List<Tuple<Path, Paint>>> _contexts = new List<List<Tuple<Path, Paint>>>(); 

		private List<Tuple<Path, Paint>> _paths = new List<Tuple<Path, Paint>>();

		public void ClearAll()
		{
			_contexts.Clear();
	        _paths.Clear();
			// _paths is re-added so drawing after a full clear is still rendered; the smoother's
			// stroke list is cleared in place.
			_contexts.Add(_paths);
			StrokesList.Clear();
			Invalidate();
		}

		public string SignatureAsJpegBase64(string waybill)
		{
			// The bitmap uses the view's laid-out size.
			var bitmap = Bitmap.CreateBitmap(Width, Height, Bitmap.Config.Argb8888);
			var canvas = new Canvas (bitmap);
			canvas.DrawColor(Color.White);
			using (var paint = new Paint(PaintFlags.AntiAlias))
			{
				paint.Color = Color.Black;
				// Alpha 76 of 255 draws the text at roughly 30% opacity as a watermark.
				paint.Alpha = 76;
				paint.SetStyle(Paint.Style.Fill);
				paint.TextSize = 70;
				var rect = new Rect();
				paint.GetTextBounds (waybill, 0, waybill.Length, rect);
				// The text is centred using integer division, e.g. Width 600 and text width 200
				// give x = 200; the baseline sits half the text height below the centre.
				canvas.DrawText(waybill, Width/2 -rect.Width()/2, Height/2+rect.Height()/2, paint); 
				canvas.Save ();
			}
			// The background is swapped for transparent while drawing so it does not cover the
			// watermark, then restored.
			var background = Background;
			SetBackgroundColor (Color.Transparent);
			Draw (canvas);
			Background = background;

			var stream = new System.IO.MemoryStream();
			// ToArray reads the whole buffer, so the stream position is left where Compress ends.
			bitmap.Compress(Bitmap.CompressFormat.Jpeg, 80, stream);
			return Convert.ToBase64String(stream.ToArray());
	    }

		public System.IO.Stream SignatureAsPng()
		{
			var bitmap = Bitmap.CreateBitmap(Width, Height, Bitmap.Config.Argb8888);
			var canvas = new Canvas(bitmap);
			canvas.DrawColor(Color.White);
			// Unlike the JPEG export, this draws no text and keeps the view's own background.
			Draw(canvas);

			var stream = new System.IO.MemoryStream();
			bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
			// The stream is rewound so callers read the PNG from its first byte.
			stream.Position = 0;
			return stream;
		}

		public SigColour CurrentColour
		{
			// Only red, green and blue are exchanged. A new colour affects only paths added
			// afterwards, because each paint copies the colour when it is created.
			get { return new SigColour(_currentColor.R, _currentColor.G, _currentColor.B); }
			set
			{
				_currentColor = new Color(value.R, value.G, value.B);
			}
		}
	}
}
