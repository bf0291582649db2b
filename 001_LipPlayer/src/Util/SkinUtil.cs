using System;
using System.Collections.Generic;
using Lip.Player.Contexts;
using Lip.Player.Services;
using Xamarin.Forms;
using Xamarin.Forms.StyleSheets;

namespace Lip.Player.Util
{
    /// <summary>
    /// Skins are Xamarin.Forms stylesheets embedded as Resources/skins/&lt;name&gt;.css. Elements
    /// styled without the skin get the default skin; elements styled with it get the default skin
    /// followed by the current skin's rules, so a skin only needs the rules it changes.
    /// </summary>
    public static partial class SkinUtil
    {
        const string DefaultSkin = "default";

        static readonly ContentRouter skinRouter = new ContentRouter("Resources/skins");
        static readonly string defaultCss = skinRouter.GetContent(DefaultSkin + ".css").StringData;
        static readonly StyleSheet defaultStyle = StyleSheet.FromString(defaultCss);
        static StyleSheet skinStyle = defaultStyle;

        // Elements styled with the skin, restyled when the skin changes.
        static readonly List<WeakReference<VisualElement>> skinnedElements = new List<WeakReference<VisualElement>>();
        // MessagingCenter holds subscribers weakly, so the subscriber is kept here.
        static readonly object skinChangedSubscriber = new object();

        static SkinUtil()
        {
            NotificationMessage.SkinChanged.Subscribe(skinChangedSubscriber, _ => ChangeCurrentSkin(Model.Repositories.Setting.Value?.CurrentSkin));
        }

        /// <summary>
        /// A skin that is not shipped (or none) falls back to the default skin. Every open element
        /// styled with the skin is restyled.
        /// </summary>
        public static void ChangeCurrentSkin(string skin)
        {
            var css = string.IsNullOrWhiteSpace(skin) || skin == DefaultSkin ? null : skinRouter.GetContent(skin + ".css")?.StringData;
            skinStyle = css == null ? defaultStyle : StyleSheet.FromString(defaultCss + "\n" + css);

            foreach (var reference in skinnedElements.ToArray())
            {
                if (reference.TryGetTarget(out var element))
                {
                    apply(element, skinStyle);
                }
                else
                {
                    skinnedElements.Remove(reference);
                }
            }
        }

        /// <summary>
        /// Styles the element and everything below it, now and as children are added.
        /// </summary>
        public static void UpdateStyle(VisualElement element, bool applySkin)
        {
            apply(element, applySkin ? skinStyle : defaultStyle);
            if (applySkin)
            {
                skinnedElements.RemoveAll(r => !r.TryGetTarget(out var e) || e == element);
                skinnedElements.Add(new WeakReference<VisualElement>(element));
            }
        }

        static void apply(VisualElement element, StyleSheet style)
        {
            // A stylesheet cannot be taken out of a ResourceDictionary, so the element gets a new
            // one; adding the sheet to it restyles the element's whole tree.
            element.Resources = new ResourceDictionary();
            element.Resources.Add(style);
        }
    }
}
