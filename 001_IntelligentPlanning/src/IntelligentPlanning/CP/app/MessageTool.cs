/*
 * Passes messages between objects through an event. A caller hands Messager.SendMessage a sender,
 * an array of targets and a MessageProperties bag. Every subscriber to NewMessage then receives
 * these wrapped in a MessageEventArgs. MessageProperties holds a message type, a description and a
 * name-to-value map. Access to that map is serialized by locking the dictionary itself, so the
 * indexer and ClearProperties can be called from several threads.
 */
using System;
using System.Collections.Generic;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 消息类型的事件参数
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        /// <summary>
        /// 消息来源
        /// </summary>
        public object From { get; private set; }
        
        /// <summary>
         /// 发送到的目标
         /// </summary>
        public object[] To { get; private set; }

        /// <summary>
         /// 消息的属性
         /// </summary>
        public MessageProperties Properties { get; private set; }

        /// <summary>
         /// 构造函数
         /// </summary>
         /// <param name="from">消息来源</param>
         /// <param name="to">消息目的地</param>
         /// <param name="properties">消息内所包含的属性集合</param>
        public MessageEventArgs(object from, object[] to, MessageProperties properties)
        {
            this.From = from; 
            this.To = to;
            this.Properties = properties;
            // A null properties argument is replaced by a fresh Common-type bag, so handlers can
            // read Properties without a null check. From and To are kept exactly as passed,
            // including null.
            if (this.Properties != null) return;
            this.Properties = new MessageProperties(MessageType.Common);
        }
    }

    /// <summary>
    /// 消息属性 
    /// </summary>
    public class MessageProperties
    {
        /// <summary>
        /// 消息类型
        /// </summary>
        public MessageType MesType { get; set; }
        /// <summary>
        /// 消息描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 属性集合
        /// </summary>
        private Dictionary<string, object> _propertyDic = new Dictionary<string, object>();

        /// <summary>
        /// 返回消息属性的值
        /// </summary>
        /// <param name="propertyName">属性名</param>
        /// <returns></returns>
        public object this[string propertyName]
        {
            get
            {
                // An absent name reads as null, the same as a name set to null, because null
                // values are never stored.
                lock (_propertyDic)
                {
                    if (_propertyDic.ContainsKey(propertyName))
                        return _propertyDic[propertyName];

                    return null;
                }
            }
            set
            {
                lock (_propertyDic)
                {
                    // Assigning null removes an existing entry and does nothing for an absent one,
                    // so the dictionary never holds null values. A non-null value overwrites an
                    // existing entry or adds a new one.
                    if (_propertyDic.ContainsKey(propertyName))
                    {
                        if (value != null)
                            _propertyDic[propertyName] = value;
                        else
                            _propertyDic.Remove(propertyName);
                    }
                    else
                    {
                        if (value == null) return;
                        _propertyDic.Add(propertyName, value);
                    }
                }
            }
        }

        /// <summary>
         /// 构造函数
         /// </summary>
         /// <param name="mesType">消息类型</param>
         /// <param name="description">消息描述</param>
         public MessageProperties(MessageType mesType= MessageType.Common, string description = "")
        {
            // Description defaults to an empty string rather than null.
            MesType = mesType;
            Description = description;
        }

        /// <summary>
         /// 清空属性集合
         /// </summary>
         public void ClearProperties()
        {
            lock (_propertyDic)
            {
                _propertyDic.Clear();
            }
        }
    }

    /// <summary>
    /// 消息发送
    /// </summary>
    public class Messager
    {
        /// <summary>
        /// 消息发送成功之后触发的事件
        /// </summary>
        public event EventHandler<MessageEventArgs> NewMessage;

        /// <summary>
         /// 发送消息
         /// </summary>
         /// <param name="from">发送方</param>
         /// <param name="to">收件方</param>
         /// <param name="properties">消息属性信息</param>
        public void SendMessage(object from, object[] to, MessageProperties properties)
        {
            // With no subscribers the message is dropped silently. Otherwise the handlers run
            // synchronously on the calling thread, in subscription order, with from passed as the
            // event sender.
            if (NewMessage == null) return;
            NewMessage.Invoke(from, new MessageEventArgs(from, to, properties));
        }
    }
}
