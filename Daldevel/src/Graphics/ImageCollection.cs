using System;
using System.Collections.Generic;
using Daldevel.Drawing;

namespace Core.Graphics
{
    /// <summary>
    /// The images of an ImageList, in order; an image's key is its ImageName.
    /// </summary>
    public class ImageCollection
    {
        private readonly List<Image> images = new List<Image>();

        public int Count => images.Count;

        public Image this[int index] => images[index];

        /// <summary>
        /// The first image whose ImageName is key; null when none has it.
        /// </summary>
        public Image this[string key]
        {
            get
            {
                int index = IndexOfKey(key);
                return index < 0 ? null : images[index];
            }
        }

        public void Add(Image image)
        {
            images.Add(image);
        }

        /// <summary>
        /// Adds the images in order; the action at the same position, when there is one and it is
        /// not null, gives the image that is stored instead.
        /// </summary>
        public void AddRange(Image[] newImages, Func<Image, Image>[] deferredActions)
        {
            for (int i = 0; i < newImages.Length; i++)
            {
                var action = deferredActions != null && i < deferredActions.Length ? deferredActions[i] : null;
                images.Add(action == null ? newImages[i] : action(newImages[i]));
            }
        }

        public void Clear()
        {
            images.Clear();
        }

        public bool ContainsKey(string key)
        {
            return IndexOfKey(key) >= 0;
        }

        public int IndexOf(Image image)
        {
            return images.IndexOf(image);
        }

        public int IndexOfKey(string key)
        {
            return images.FindIndex(i => i != null && i.ImageName == key);
        }
    }
}
