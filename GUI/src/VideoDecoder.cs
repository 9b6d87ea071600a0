using System;
using System.Drawing;

namespace GUI {

    /// <summary>
    /// This is the base class for all Video Decoders.
    /// From this you are supposed to inherit - so that
    /// new Decoders fit into the SVCD project.
    /// </summary>
    public abstract class VideoDecoder : IDisposable {
        /// <summary>
        /// This holds the current Position of the library.
        /// If an abstract implementation can get this information
        /// by another method, you may ignore this variable.
        /// </summary>
        protected int	currentPos;

        /// <summary>
        /// The stream currently opened.
        /// </summary>
        protected Zenrario.AVStreams.Mpeg12Video videoStream;

		/// <summary>
		/// True, iff we were successful in obtaining the picture.
		/// </summary>
		protected bool getPictureResult;

        /// <summary>
        /// The constructor is only called by the Create-method.
        /// </summary>
        /// <param name="videoInfo">The videoInfo object to be Opened.</param>
        /// <param name="ct">
        /// Hint at ideal chroma_subsampling.
        /// Sometimes the decoder can beat the heck out of the picture
        /// in order to achieve this.
        /// </param>
        protected VideoDecoder(Zenrario.AVStreams.Mpeg12Video videoInfo, Configuration.ConversionType ct) {
            currentPos		= 0;
            // Must stay before OpenVideo, which reads the stream through this field.
            this.videoStream= videoInfo;
            // OpenVideo is a virtual call made from the base constructor, so it runs before any
            // constructor body of the derived class. It may only rely on videoStream, which is why
            // that field is assigned first. A failed open throws, so no unopened decoder is handed out.
            if(!OpenVideo(ct))
                throw new System.IO.IOException(StringResources.Resource.CurrentResource.FormatMessage("DECODER_OPEN_ERROR", videoInfo.StreamName));
        }

        /// <summary>
        /// This function opens the video
        /// described in the abstract base class.
        /// </summary>
        /// <param name="ct">Hint at chroma_subsampling everywhere.</param>
        /// <returns>True, iff everything went well.</returns>
        /// <remarks>
        /// <para>As you may have guessed this function is part of the constructor.</para>
        /// </remarks>
        protected abstract bool OpenVideo(Configuration.ConversionType ct);

        /// <summary>
        /// This function closes a video object.
        /// </summary>
        /// <returns>True, iff nothing went wrong...</returns>
        public abstract bool CloseVideo();

        /// <summary>
        /// This is part of the decoding implementation.
        /// GoToFrame seeks to the specified frame and then tries to decode through
        /// mpeg 1-2 stills.
        /// </summary>
        /// <param name="Position">The frame to be seeked to.</param>
        /// <see cref="GetPicture"/>
        public abstract void GoToFrame(int Position);

        /// <summary>
        /// This function causes the decoder to decode the next frame.
        /// </summary>
        /// <returns>True, iff we didn't hit the end of the video stream.</returns>
        public abstract bool MoveNextFrame();

        /// <summary>
        /// Seek to a position in the stream, then decode through pictures until
        /// we get an error!<br/>
        /// You are supposed to call at least GoToFrame, there are no guarantees, what
        /// will happen, if you don´t.
        /// </summary>
        /// <param name="Position">The frame in the stream you want to be decoded.</param>
        /// <param name="bitm">
        /// The output-bitmap object, may be a new object or an already existing one, 
        /// as defined by newBMPCreated.
        /// </param>
        /// <param name="silenceMode">
        /// There are GUIs which don´t performe well from a background thread - so
        /// leave this true.
        /// </param>
        /// <param name="newBMPcreated">
        /// True, iff the library had to create a new output-bmp. If you clone the
        /// Bitmap into your stuff anyway, you may safely dispose of bitm.
        /// </param>
        /// <returns>True, iff everything went well...</returns>
        public abstract bool GetPicture(int Position, ref Bitmap bitm, bool silenceMode, out bool newBMPcreated);

        /// <summary>
        /// Description of the current decoded frame - see FrameInfoStruct.
        /// </summary>
        public abstract FrameInfoStruct	CurrentFrameInfo		{ get; }

        /// <summary>
        /// Statically retrieve this information "Open on Demand Access".
        /// </summary>
        /// <param name="bas">The BasicVideoStream to be decoded.</param>
        /// <param name="ct">Hint at preferred upsampling.</param>
        /// <param name="FrameNr">The Frame-Nr desired.</param>
        /// <param name="fis">FrameInfo structure.</param>
        /// <param name="data">Raw Output-Data.</param>
        /// <returns>True, iff everything went well...</returns>
        public static bool GetPicture(Zenrario.AVStreams.BasicVideoStream bas, Configuration.ConversionType ct, int FrameNr,
                                out FrameInfoStruct fis, out byte[] data) {
            // The decoder lives only for this call and is disposed on return or exception. The
            // data and fis handed back must not depend on it staying open.
            using(VideoDecoder dec = Create(bas, ct)) {
                // The seek's outcome is not checked. The method returns true whenever no exception
                // is thrown, so callers cannot tell a failed decode from this value.
                dec.GoToFrame(FrameNr);
                fis	= dec.CurrentFrameInfo;
                if(ct == Configuration.ConversionType.__yv12) {
					// One luma plane plus two chroma planes of chroma_size bytes each. For
					// example, size 414720 and chroma_size 103680 give 414720 + 2 * 103680 =
					// 622080 bytes.
					data= new byte[fis.size + (2 * fis.chroma_size)];
                } else {
                    // Only yv12 is handled. Any other conversion type throws here, after fis is
                    // set; the using block still disposes the decoder.
                    throw new NotImplementedException();
                }
                // The buffer must be sized for the conversion type before the decoder fills it.
                dec.GetCurrentFrameData(data);
                return true;
            }
        }

        /// <summary>
        /// Statically retrieve this information "Open on Demand Access".
        /// </summary>
        /// <param name="bas">The BasicVideoStream to be decoded.</param>
        /// <param name="ct">Hint at preferred upsampling.</param>
        /// <param name="FrameNr">The Frame-Nr desired.</param>
        /// <param name="bmp">The Bitmap to be filled.</param>
        /// <param name="newBMPCreated">True, iff a new Bitmap was created. You may safely dispose of the old one...</param>
        /// <returns>True, iff everything went well...</returns>
        public static bool GetPicture(Zenrario.AVStreams.BasicVideoStream bas, Configuration.ConversionType ct, int FrameNr,
                                    ref Bitmap bmp, out bool newBMPCreated) {
            // Opens a new decoder for each call, so repeated frames cost a full open and seek
            // every time.
            using(VideoDecoder dec = Create(bas, ct)) {
                // silenceMode is always true here, so this path can be used from a background
                // thread. The bitmap passed back by ref outlives the disposed decoder.
                return dec.GetPicture(FrameNr, ref bmp, true, out newBMPCreated);
            }
        }

        /// <summary>
        /// Implementation of IDisposable.
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// This is a factory-method to build new Decoders.
        /// </summary>
        /// <param name="videoInfo">The video stream to be decoded.</param>
        /// <param name="ct">Chroma-Hint everywhere...</param>
        /// <returns>The opened Decoder.</returns>
        public static VideoDecoder Create(Zenrario.AVStreams.BasicVideoStream videoInfo, Configuration.ConversionType ct) {
            // Every stream is handed to libmpeg2. A stream that is not an Mpeg12Video makes the
            // cast throw InvalidCastException, and no decoder is built.
            return new libmpeg2((Zenrario.AVStreams.Mpeg12Video)videoInfo, ct);
        }

        /// <summary>
        /// Indexer for the current Frame in the Video Stream.
        /// If nothing was decoded yet, this is zero.
        /// </summary>
        public int CurrentPosition {
            // Stays at zero unless a derived decoder updates currentPos. Implementations that
            // track position another way may leave it stale.
            get { return currentPos; }
        }

        /// <summary>
        /// Name of the Video Stream.
        /// </summary>
        public string CurrentStreamName {
            get {
                if(videoStream != null)
                    return videoStream.StreamName;
                // With no stream, the name is an empty string rather than null, so callers can
                // display it without a null check.
                return "";
            }
        }

        /// <summary>
        /// Reference to the Video stream currently decoded.
        /// </summary>
        public Zenrario.AVStreams.Mpeg12Video CurrentStream {
            // May be null if the decoder was built without a stream. CurrentStreamName guards
            // against that case, but this property does not.
            get { return videoStream; }
        }

		/// <summary>
		/// True, iff the current frame is valid.<br/>
		/// This is not the case after end of Stream or decoding errors.
		/// </summary>
		public bool IsFrameValid {
			// Holds only what the derived decoder last stored in getPictureResult. It is false
			// before any picture is requested.
			get { return getPictureResult; }
		}

		/// <summary>
		/// Get the raw pixel data of the current frame.
		/// </summary>
		public abstract void GetCurrentFrameData(byte[] data);
    }
}
