using System;
using System.Globalization;
using System.Resources;

namespace Ralsatra.ApplicationFramework.Internationalization
{
    /// <summary>
    /// Names a message text in a resource manager, with the message's id.
    /// </summary>
    public class MessageKey
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MessageKey"/> class.
        /// </summary>
        /// <param name="resourceManager">The resource manager that holds the text.</param>
        /// <param name="name">The text's resource name.</param>
        /// <param name="id">The message's id.</param>
        public MessageKey(ResourceManager resourceManager, string name, int id)
        {
            this.ResourceManager = resourceManager;
            this.Name = name;
            this.Id = id;
        }

        /// <summary>
        /// Gets the resource manager that holds the text.
        /// </summary>
        public ResourceManager ResourceManager { get; }

        /// <summary>
        /// Gets the text's resource name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the message's id.
        /// </summary>
        public int Id { get; }
    }

    /// <summary>
    /// A message that can be told in a culture.
    /// </summary>
    public abstract class RalsatraMessageBase
    {
        /// <summary>
        /// Gets the message's text in the culture.
        /// </summary>
        public abstract string ToString(CultureInfo culture);
    }

    /// <summary>
    /// A message made of a key's text and its arguments.
    /// </summary>
    public class RalsatraMessage : RalsatraMessageBase
    {
        private readonly MessageKey key;
        private readonly object[] args;

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraMessage"/> class.
        /// </summary>
        /// <param name="key">The key of the text.</param>
        /// <param name="args">The arguments of the text.</param>
        public RalsatraMessage(MessageKey key, params object[] args)
        {
            this.key = key;
            this.args = args;
        }

        /// <inheritdoc />
        public override string ToString(CultureInfo culture)
        {
            return StringFormatter.Format(culture, this.key.ResourceManager.GetString(this.key.Name, culture), this.args);
        }

        /// <summary>
        /// Gets the message's text, in the current UI culture, beside its id.
        /// </summary>
        public string ToStringWithId()
        {
            return StringFormatter.Format(CultureInfo.InvariantCulture, "[{0}] {1}", this.key.Id, this.ToString(CultureInfo.CurrentUICulture));
        }
    }

    /// <summary>
    /// Formats strings.
    /// </summary>
    public static class StringFormatter
    {
        /// <summary>
        /// Formats the text with the arguments.
        /// </summary>
        public static string Format(IFormatProvider provider, string format, params object[] args)
        {
            return string.Format(provider, format, args);
        }
    }
}
