using System;
using System.Runtime.InteropServices;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]

namespace MsgPacket
{
	/// <summary>
	/// Base of every request. Owns the native root message of its protocol id (Ptr, taken from the
	/// proto pool) until Dispose gives it back. Send frames the message the way NetworkManager.Breath
	/// reads packets: [u16 length of the whole packet][u16 guard flag][u16 protocol id][body], all
	/// little-endian, the body being the serialized root message.
	/// </summary>
	public class Base : IDisposable
	{
		/// <summary>
		/// The guard mask; the receive side checks BuildDogFlag(0, 8888), the send side writes the
		/// flag of the packet's position in the connection's send count with the same mask.
		/// </summary>
		public const uint DOG_MASK = 8888;
		const int HEAD_SIZE = 6;

		static readonly byte[] sendBuf_ = new byte[0xFFFF + 1];

		readonly int pid_;
		IntPtr ptr_;

		public Base(int pid)
		{
			pid_ = pid;
			ptr_ = NetworkManager.GetPB(pid);
		}

		public IntPtr Ptr { get { return ptr_; } }
		public int ProtocolId { get { return pid_; } }

		/// <summary>
		/// Frames the message into buf (at least 6 bytes plus the body) and returns the packet size,
		/// or 0 when the message has no class for its id or does not fit.
		/// </summary>
		public int Build(byte[] buf, uint sendCount)
		{
			if (ptr_ == IntPtr.Zero)
			{
				return 0;
			}
			// serialize returns the encoded size and writes only when it fits in room.
			int room = Math.Min(buf.Length, 0xFFFF) - HEAD_SIZE;
			int size;
			GCHandle h = GCHandle.Alloc(buf, GCHandleType.Pinned);
			try
			{
				size = NetworkManager.ms_kProtoPool.Serialize(pid_, ptr_, Marshal.UnsafeAddrOfPinnedArrayElement(buf, HEAD_SIZE), room);
			}
			finally
			{
				h.Free();
			}
			if (size < 0 || size > room)
			{
				return 0;
			}
			int len = size + HEAD_SIZE;
			ushort dog = NetworkManager.BuildDogFlag(sendCount, DOG_MASK);
			buf[0] = (byte)(len & 0xFF);
			buf[1] = (byte)(len >> 8);
			buf[2] = (byte)(dog & 0xFF);
			buf[3] = (byte)(dog >> 8);
			buf[4] = (byte)(pid_ & 0xFF);
			buf[5] = (byte)(pid_ >> 8);
			return len;
		}

		public void Send()
		{
			int len = Build(sendBuf_, NetworkManager.GetSendCount());
			if (len == 0)
			{
				LOG.TraceRed("Send failed, ProtoID {0}", pid_);
				return;
			}
			NetworkManager.SendProto(sendBuf_, len);
		}

		public void Dispose()
		{
			if (ptr_ != IntPtr.Zero)
			{
				NetworkManager.FreePB(pid_, ptr_);
				ptr_ = IntPtr.Zero;
			}
		}
	}

	/// <summary>
	/// Base of the Misc requests (protocol 21); each subclass opens its part into subPtr_.
	/// </summary>
	public class MiscBase : Base
	{
		protected IntPtr subPtr_;

		public MiscBase()
			: base((int)Command.Misc)
		{
		}
	}
}
