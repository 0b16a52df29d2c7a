TestScene = { loaded = true }
