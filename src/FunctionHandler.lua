-- Key bindings for the Events class: SetKey stores a function under a key's name,
-- OnKeyPress calls the function stored under that name.
-- Every MakeEvent reruns this file, so bindings already made are kept.
KeyBindings = KeyBindings or {}

function SetKey(key, func)
    KeyBindings[key] = func
end

function OnKeyPress(key)
    local func = KeyBindings[key]
    if func then
        func()
    end
end
