// Stands in for SignaturePad.Forms' SignaturePadView and SignatureImageFormat: keeps the strokes drawn and renders them with SkiaSharp.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SkiaSharp;
using Xamarin.Forms;

[assembly: InternalsVisibleTo("Host")]

namespace SignaturePad.Forms
{
    public enum SignatureImageFormat { Png, Jpeg }

    public class SignaturePadView : ContentView
    {
        public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(SignaturePadView), 2f);
        public static readonly BindableProperty StrokeColorProperty = BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(SignaturePadView), Color.Black);
        public static readonly BindableProperty CaptionTextProperty = BindableProperty.Create(nameof(CaptionText), typeof(string), typeof(SignaturePadView), null);
        public static readonly BindableProperty CaptionTextColorProperty = BindableProperty.Create(nameof(CaptionTextColor), typeof(Color), typeof(SignaturePadView), Color.Default);

        readonly List<Point[]> strokes = new List<Point[]>();

        public SignaturePadView()
        {
            var caption = new Label();
            caption.SetBinding(Label.TextProperty, new Binding(nameof(CaptionText), source: this));
            caption.SetBinding(Label.TextColorProperty, new Binding(nameof(CaptionTextColor), source: this));
            // Only a caption label makes up the content here, and strokes come only through
            // AddStroke, unlike SignaturePad.Forms, whose view also holds a drawing surface on
            // which the user signs.
            Content = caption;
        }

        public float StrokeWidth { get => (float)GetValue(StrokeWidthProperty); set => SetValue(StrokeWidthProperty, value); }
        public Color StrokeColor { get => (Color)GetValue(StrokeColorProperty); set => SetValue(StrokeColorProperty, value); }
        public string CaptionText { get => (string)GetValue(CaptionTextProperty); set => SetValue(CaptionTextProperty, value); }
        public Color CaptionTextColor { get => (Color)GetValue(CaptionTextColorProperty); set => SetValue(CaptionTextColorProperty, value); }

        internal bool IsBlank => strokes.Count == 0;

        /// <summary>The user draws one stroke through the points.</summary>
        internal void AddStroke(params Point[] points)
        {
            if (points.Length > 0) strokes.Add(points);
        }

        internal string Describe() => IsBlank ? "signature: blank" : "signature: " + strokes.Count + " stroke(s)";

        /// <summary>The signature as an image, or null while the pad is blank.</summary>
        public Task<Stream> GetImageStreamAsync(SignatureImageFormat format, Color strokeColor, Color fillColor, bool shouldCrop = true, bool keepAspectRatio = true)
        {
            if (IsBlank) return Task.FromResult<Stream>(null);
            var pad = Math.Max(1f, StrokeWidth);
            var all = strokes.SelectMany(s => s).ToList();
            float left = 0, top = 0, width, height;
            if (shouldCrop)
            {
                left = (float)all.Min(p => p.X) - pad; top = (float)all.Min(p => p.Y) - pad;
                width = (float)all.Max(p => p.X) + pad - left; height = (float)all.Max(p => p.Y) + pad - top;
            }
            else
            {
                width = (float)(Width > 0 ? Width : WidthRequest > 0 ? WidthRequest : all.Max(p => p.X) + pad);
                height = (float)(Height > 0 ? Height : HeightRequest > 0 ? HeightRequest : all.Max(p => p.Y) + pad);
            }
            using (var bitmap = new SKBitmap(Math.Max(1, (int)Math.Ceiling(width)), Math.Max(1, (int)Math.Ceiling(height))))
            using (var canvas = new SKCanvas(bitmap))
            using (var paint = new SKPaint { Color = Sk(strokeColor), StrokeWidth = StrokeWidth, IsAntialias = true, Style = SKPaintStyle.Stroke, StrokeCap = SKStrokeCap.Round, StrokeJoin = SKStrokeJoin.Round })
            {
                canvas.Clear(Sk(fillColor));
                canvas.Translate(-left, -top);
                foreach (var stroke in strokes)
                {
                    using (var path = new SKPath())
                    {
                        path.MoveTo((float)stroke[0].X, (float)stroke[0].Y);
                        foreach (var p in stroke.Skip(1)) path.LineTo((float)p.X, (float)p.Y);
                        if (stroke.Length == 1) path.LineTo((float)stroke[0].X, (float)stroke[0].Y);
                        canvas.DrawPath(path, paint);
                    }
                }
                canvas.Flush();
                var data = bitmap.Encode(format == SignatureImageFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, 100);
                return Task.FromResult<Stream>(new MemoryStream(data.ToArray()));
            }
        }

        static SKColor Sk(Color c) => c.IsDefault ? SKColors.Transparent : new SKColor((byte)(c.R * 255), (byte)(c.G * 255), (byte)(c.B * 255), (byte)(c.A * 255));
    }
}
