/*
 * Turns a directory of numbered PNG frames into a looping animation of an Image's Source. Setting
 * the attached ImageSourcesDirectory property runs the change handler. The handler picks and
 * orders the matching files, loads each into a bitmap, and sizes the Image from the first frame.
 * It then passes the bitmaps to CreateSequentialAnimation and places the result in a
 * forever-repeating storyboard aimed at Source, started at once and again by a Loaded trigger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace MCCore.UI.SplashScreenOverlay
{
    /// <summary>
    /// Enables a well-known pattern for animating <see cref="Image"/> control sources.<br/>
    /// Set the `ImageSourcesDirectory` attached behavior property to a directory that contains
    /// the splash screen frame images. A background Animation will loop over the collection of source files.
    /// Files must be named - SplashScreen_00000.png, SplashScreen_00001.png, etc. Regex - SplashScreen_\d{5}\.png
    /// </summary>
    public static class AnimatedSplashImageBehavior
    {
        /// <summary>Sets the image sources directory.</summary>
        /// <param name="image">The image.</param>
        /// <param name="value">The directory path.</param>
        public static void SetImageSourcesDirectory(Image image, string value)
        {
            image.SetValue(ImageSourcesDirectoryProperty, value);
        }

        /// <summary>Gets the image sources directory.</summary>
        /// <param name="image">The image.</param>
        /// <returns>The <see cref="string"/></returns>
        public static string GetImageSourcesDirectory(Image image)
        {
            return (string)image.GetValue(ImageSourcesDirectoryProperty);
        }

        /// <summary>
        /// Animated Images DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty ImageSourcesDirectoryProperty = DependencyProperty.RegisterAttached(
            "ImageSourcesDirectory", typeof(string), typeof(AnimatedSplashImageBehavior), new PropertyMetadata(null, OnImageSourcesDirectoryPropertyChanged));

        /// <summary>
        /// The pattern is anchored and case-insensitive and is tested against the bare file name,
        /// so splashscreen_00001.PNG matches but SplashScreen_1.png or SplashScreen_00001.png.bak
        /// do not.
        /// </summary>
        private static readonly Regex ImageSourceFileRegex = new Regex(@"^SplashScreen_\d{5}\.png$", RegexOptions.IgnoreCase);

        public static List<string> GetSortedSplashScreenFilesFromList(IEnumerable<string> fileNames)
        {
            // Null input gives an empty list instead of throwing.
            if (fileNames is null) { return []; }
            var result = fileNames.Where(path => ImageSourceFileRegex.IsMatch(Path.GetFileName(path))).ToList();
            // Sorting full paths gives frame order because the five-digit zero-padded numbers
            // compare lexically like integers, so _00002 sorts before _00010, and paths from one
            // directory share the same prefix.
            result.Sort(StringComparer.CurrentCultureIgnoreCase);
            return result;
        }

        /// <summary>
        /// Each frame gets an equal slot. With 3 frames at 10 ms, the duration is 30 ms and the key
        /// frames sit at 0, 10 and 20 ms, so the last frame also shows for 10 ms before the
        /// animation repeats.
        /// </summary>
        public static ObjectAnimationUsingKeyFrames CreateSequentialAnimation(IList<ImageSource> imageFrames, int millisecPerFrame = 10)
        {
            var result = new ObjectAnimationUsingKeyFrames
            {
                RepeatBehavior = RepeatBehavior.Forever,
                KeyFrames = new ObjectKeyFrameCollection()
            };

            // With no frames or a non-positive frame time, the animation comes back with no key
            // frames and its default duration.
            if (imageFrames is not null && imageFrames.Count > 0 && millisecPerFrame > 0)
            {
                result.Duration = new Duration(TimeSpan.FromMilliseconds(imageFrames.Count * millisecPerFrame));
                for (int i = 0; i < imageFrames.Count; ++i)
                {
                    result.KeyFrames.Add(new DiscreteObjectKeyFrame
                    {
                        KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(i * millisecPerFrame)),
                        Value = imageFrames[i]
                    });
                }
            }
            return result;
        }

        private static void OnImageSourcesDirectoryPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Does nothing unless the new value names an existing directory and the target is an
            // Image.
            if (!(e.NewValue is string directoryPath) ||
                string.IsNullOrWhiteSpace(directoryPath) ||
                !Directory.Exists(directoryPath) ||
                !(d is Image image)) { return; }

            var isFirst = false;
            var imageSources = new List<ImageSource>();
            foreach (var imageFile in GetSortedSplashScreenFilesFromList(Directory.GetFiles(directoryPath)))
            {
                var imgSource = new BitmapImage();
                imgSource.BeginInit();
                // OnLoad reads the whole file at EndInit, so the file is not held open.
                // IgnoreImageCache makes the bitmap read the file from disk instead of reusing a
                // cached image for the same URI.
                imgSource.CacheOption = BitmapCacheOption.OnLoad;
                imgSource.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                imgSource.UriSource = new Uri(imageFile);
                imgSource.EndInit();
                imageSources.Add(imgSource);
                // Only the first loaded frame sets the control's width and height, taken from its
                // pixel dimensions.
                if (!isFirst)
                {
                    image.Height = imgSource.PixelHeight;
                    image.Width = imgSource.PixelWidth;
                    isFirst = true;
                }
            }
            // create looping storyboard containing our animation
            var sb = new Storyboard { RepeatBehavior = RepeatBehavior.Forever };
            var eventTrigger = new EventTrigger(Image.LoadedEvent);
            eventTrigger.Actions.Add(new BeginStoryboard { Storyboard = sb });
            image.Triggers.Add(eventTrigger);

            // make the custom animation
            var imgFramesAnimation = CreateSequentialAnimation(imageSources, 10);
            Storyboard.SetTarget(imgFramesAnimation, image);
            // The parenthesized, owner-qualified path names Image's Source property as the
            // animation target.
            Storyboard.SetTargetProperty(imgFramesAnimation, new PropertyPath("(Image.Source)"));
            sb.Children.Add(imgFramesAnimation);
            image.BeginStoryboard(sb);
        }
    }
}
